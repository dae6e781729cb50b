/*
 * A button that keeps raising Scroll while it is held down with the left mouse button. A press
 * raises Scroll once and starts a one-shot 200 ms timer. If the button is still held when that
 * timer elapses, Scroll fires again and a second one-shot timer starts at 100 ms. That timer
 * re-arms itself on each tick, 10 ms shorter each time down to 20 ms, so scrolling speeds up.
 * Mouse up or leaving the button stops both timers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OutlookBar
{
	internal class ScrollBarButton : System.Windows.Forms.Button
	{
		private System.Windows.Forms.ImageList imageList;
		private System.ComponentModel.IContainer components;

		#region DELEGATES/EVENTS
		public delegate void ScrollEventHandler(ScrollBarButton sender, EventArgs e);
		private ScrollEventHandler evScroll;
		
		public event ScrollEventHandler Scroll
		{
			add
			{
				evScroll += value;
			}
			remove
			{
				evScroll -= value;
			}
		}
		#endregion DELEGATES/EVENTS

		/// <summary>
		/// System.Timers timers are marshalled to this control via SynchronizingObject, so Scroll
		/// handlers run on the UI thread.
		/// </summary>
		private System.Timers.Timer _timerFirstClick = new System.Timers.Timer();
		private System.Timers.Timer _timerPermanentScroll = new System.Timers.Timer();

		private static int s_timeoutAfterFirstClick = 200;
		private static int s_timeoutPermanentScroll = 100;
		
		public ScrollBarButton(bool isUpButton)
		{
			InitializeComponent();
			
			//timers
			_timerFirstClick.Interval = s_timeoutAfterFirstClick;
			// One-shot, so each tick restarts the timer itself and a changed Interval takes effect
			// on the next run.
			_timerFirstClick.AutoReset = false;
			_timerFirstClick.SynchronizingObject = this;
			_timerFirstClick.Elapsed += new System.Timers.ElapsedEventHandler(OnTimerFirstClick_Tick);
			
			_timerPermanentScroll.Interval = s_timeoutPermanentScroll;
			_timerPermanentScroll.AutoReset = false;
			_timerPermanentScroll.SynchronizingObject = this;
			_timerPermanentScroll.Elapsed += new System.Timers.ElapsedEventHandler(OnTimerPermanentScroll_Tick);
			
			// The image index picks which picture from the embedded ImageList this button shows.
			if (isUpButton)
				ImageIndex = 1;
			else
				ImageIndex = 0;
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ScrollBarButton));
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			//
			// imageList
			//
			this.imageList.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.ImageList = imageList;
			this.MouseUp += new MouseEventHandler(OnMouseUp);
			this.MouseLeave += new EventHandler(OnMouseLeave);
			this.MouseDown += new MouseEventHandler(OnMouseDown);
		}

		private void OnMouseDown(object sender, MouseEventArgs e)
		{
			RaiseScrollEvent();
			_timerFirstClick.Start();
		}

		private void RaiseScrollEvent()
		{
			if(evScroll != null)
				evScroll(this, new EventArgs());
		}

		/// <summary>
		/// checks if the user stil presses the button
		/// </summary>
		/// <returns></returns>
		private bool IsScrolling()
		{
			// Polls the live mouse-button state rather than tracking events, so a release that was
			// missed still ends the repeat.
			return (Visible && Enabled && (Control.MouseButtons == MouseButtons.Left));
		}

		private void OnTimerFirstClick_Tick(object sender, System.Timers.ElapsedEventArgs e)
		{
			_timerFirstClick.Stop();
			if(IsScrolling())
			{
				RaiseScrollEvent();
				// Resets the speed-up from an earlier hold, so each new hold starts at 100 ms.
				_timerPermanentScroll.Interval = s_timeoutPermanentScroll;
				_timerPermanentScroll.Start();
			}
		}

		/// <summary>
		/// Interval trace: 100, 90, 80 and so on down to 20, where the "&gt; 20" test stops the
		/// shrinking.
		/// </summary>
		private void OnTimerPermanentScroll_Tick(object sender, System.Timers.ElapsedEventArgs e)
		{
			//check if the user wants "to scroll faster"
			if (_timerPermanentScroll.Interval > 20)
				_timerPermanentScroll.Interval -= 10;
			
			if(IsScrolling())
			{
				RaiseScrollEvent();
				_timerPermanentScroll.Start();
			}
		}

		private void OnMouseUp(object sender, MouseEventArgs e)
		{
			SwitchTimersOff();
		}

		private void OnMouseLeave(object sender, EventArgs e)
		{
			SwitchTimersOff();
		}

		/// <summary>
		/// Both timers are stopped, because a release may come during either the first delay or the
		/// repeat phase.
		/// </summary>
		private void SwitchTimersOff()
		{
			_timerFirstClick.Stop();
			_timerPermanentScroll.Stop();
		}
	}
}
