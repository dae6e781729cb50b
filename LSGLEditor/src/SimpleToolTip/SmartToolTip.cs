/*
 * Shows a tooltip window for a control after a short delay and closes it once the cursor leaves a
 * given area or the control loses focus. ToolTip starts two Windows Forms timers when it is
 * constructed. The first is a 500 ms one-shot that shows the window. The second is a 100 ms poll
 * that disposes the tip, which stops both timers and closes the window.
 */
using System;
using System.Windows.Forms;
using System.Drawing;


namespace SimpleToolTip {
	public class SingleToolTip {

		private ToolTip _tip;

		public SingleToolTip () {

		}

		public void Show ( string text, Control owner, Rectangle sensitiveArea ) {

		}

		public void Dispose () {

			if ( _tip != null ) {

				_tip.Dispose();
			}
		}
	}

	public class ToolTip : IDisposable {

		ToolTipWindow _window;
		Control _owner;
		Rectangle _sensitiveArea;
		bool _isDisposed = false;

		Timer _terminationTimer = new Timer () ;
		Timer _delayTimer = new Timer() ;

		public ToolTip ( string text, Control owner, Rectangle sensitiveArea ) {
			
			_window = new ToolTipWindow( text );
			_sensitiveArea = sensitiveArea;
			_owner = owner;
			// The owner is focused up front because the termination poll closes the tip as soon as
			// the owner is not focused.
			_owner.Focus();

			_terminationTimer.Interval = 100 ;
			_terminationTimer.Tick += new EventHandler( OnTerminationTimerTick );
			_terminationTimer.Start();

			_delayTimer.Interval = 500;
			_delayTimer.Tick += new EventHandler( OnDelayTimerTick );
			_delayTimer.Start();
		}

		public bool Disposed {

			get { return _isDisposed; }
		}

		private void Show () {

			_window.Show( _owner, _sensitiveArea.Location );
			// Focus goes back to the owner after the window is shown, to pass the same focus
			// check.
			_owner.Focus();
		}

		private void OnTerminationTimerTick ( object sender, EventArgs e ) {

			if ( MouseHasLeft() || HasNoFocus() )
				Dispose();				
		}

		private void OnDelayTimerTick ( object sender, EventArgs e ) {

			// The timer is stopped first so the window is shown only once.
			_delayTimer.Stop();
			
			if ( ! _isDisposed )
				Show();
		}

		private bool HasNoFocus () {
			
			if ( _owner.Focused )
				return false;
			return true;
		}

		private bool MouseHasLeft () {

			// Cursor.Position is in screen coordinates, so the sensitive area is tested as a
			// screen rectangle.
			if ( ! _sensitiveArea.Contains ( Cursor.Position ) )
				return true;
			return false;
		}

		public void Dispose () {

			try {
				_terminationTimer.Stop();
				_delayTimer.Stop();
			}
			finally {
				// Placed in finally so the tip is marked disposed and its window closed even if
				// stopping a timer throws.
				_isDisposed = true;
				_window.Close();
			}
		}
	}
}
