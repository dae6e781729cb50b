/*
 * Hosts one EditPanel inside a panel and keeps it at least as large as the visible client area.
 * Adding the edit panel hooks its minimum-size and back-color events. Any resize of this control,
 * or any change to the panel's minimum size, reruns ValidateChildSize. Back-color changes rebuild
 * the brush that paints this control's background, and adding a second EditPanel to Controls
 * raises ArgumentException.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace LSGLEditor
{
	/// <summary>
	/// Summary description for ScrollView.
	/// </summary>
	public class ScrollView : System.Windows.Forms.Panel, IContainerControl
	{
		// 
		// utility private data
		//
		private EditPanel _editPanel;
		/// <summary>
		/// The window color is used until an edit panel is added and its back color replaces it.
		/// </summary>
		private Brush _brush = new SolidBrush( SystemColors.Window );
		
		public ScrollView()
		{
			InitializeComponent();
		}

		//
		// utility helper methods
		//

		private void ValidateChildSize()
		{
			// Each dimension takes the larger of the panel's minimum size and the client size. For
			// example, a minimum of 800x600 in a 1000x400 client gives 1000x600.
			if ( _editPanel != null )
			{
				Size minSize = _editPanel.MinumumSize;
				Size size = minSize;
				if ( minSize.Width < ClientSize.Width )
					size.Width = ClientSize.Width;

				if ( minSize.Height < ClientSize.Height )
					size.Height = ClientSize.Height;

				_editPanel.Size = size;
			}
		}

		protected override void OnSizeChanged( EventArgs e )
		{
			// The child is resized before the base call raises SizeChanged, so handlers of that
			// event already see the adjusted panel.
			this.ValidateChildSize();
			base.OnSizeChanged ( e );
		}

		protected override void OnResize( EventArgs e )
		{
			this.ValidateChildSize();
			base.OnResize( e );
		}

		protected override void OnLocationChanged( EventArgs e )
		{
			base.OnLocationChanged (e);
		}


		// component designer methods

		private void InitializeComponent()
		{
			this.Paint += new PaintEventHandler( this.OnPaint );
			this.ControlAdded += new ControlEventHandler( this.OnControlAdded );
		}

		#region IContainer Interface Methods

		public bool ActivateControl( Control active )
		{
			// Always reports success without changing which control is active.
			return true;
		}

		/// <summary>
		/// This always returns the edit panel (its only child), and set does nothing. Mono's
		/// Control.Focus only focuses a control that its container reports as active.
		/// </summary>
		public Control ActiveControl
		{
			get
			{
				return _editPanel;
			}
			set
			{
				foreach ( Control cntrl in Controls )
				{
				}
			}
		}

		#endregion

		public EditPanel EditPanel
		{
			get{ return _editPanel; }
		}

		private void OnControlAdded( object sender, ControlEventArgs e )
		{
			if ( e.Control is EditPanel )
			{
				// Only the first EditPanel is kept, and controls of other types are ignored here.
				if ( _editPanel == null )
				{
					_editPanel = (EditPanel)e.Control;
					_editPanel.MinimumSizeChanged += new EventHandler( this.OnEditPanelMinimumSizeChanged );
					_editPanel.BackColorChanged += new EventHandler( this.OnEditPanelBackColorChanged );

					// create a brush that uses the edit panel's backcolor
					CreateBrushForEditPanelsBackColor();
				}
				else
					throw( new ArgumentException("Edit panel should only be added once!") );
			}
		}

		#region Event Handler Methods

		private void OnEditPanelMinimumSizeChanged( object sender, EventArgs e )
		{
			this.ValidateChildSize();
		}

		private void OnPaint( object sender, PaintEventArgs e )
		{
			// Only the clip rectangle is filled, using the edit panel's color, so any area the
			// panel does not cover matches it.
			e.Graphics.FillRectangle( _brush, e.ClipRectangle );
		}

		#endregion

		#region Utility Methods

		private void CreateBrushForEditPanelsBackColor()
		{
			// The old brush is disposed before it is replaced, so each rebuild releases its GDI
			// resource.
			if ( _brush != null )
				_brush.Dispose();
			_brush = new SolidBrush( _editPanel.BackColor );
		}

		#endregion

		private void OnEditPanelBackColorChanged( object sender, EventArgs e )
		{
			this.CreateBrushForEditPanelsBackColor();
		}

	}
}
