/*
 * Hosts the layout editor: the EditPanel in a scroll view, a toolbox of element templates that
 * start a drag-and-drop into the panel, a command bar, menus and a status bar. Menu items and
 * toolbar buttons share handlers that call the edit panel and then UpdateCommandStates.
 * UpdateCommandStates sets the enabled, checked and pushed states from the controller and the
 * panel. The controller's Invalidated event and the Edit menu popup also refresh these states, and
 * the popup rebuilds the undo-to and redo-to submenus from the controller's markers. The form
 * registers as a user-information listener so that messages show in the status bar.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Resources;
using System.Windows.Forms;
using ApplicationController;
using LSGLLogicInterfaces;
using LSGLLogicInterfaces.LSGLUndoInterfaces;
using LogicTimeDefinitions;
using MelriVel;

namespace LSGLEditor
{
	/// <summary>
	/// Main window of the layout editor: the edit panel inside its scroll view, the toolbox of element
	/// templates, and the menu and toolbar for the commands only the main window calls.
	/// </summary>
	public class MainForm : Form, ApplicationController.UserInformation.IListener
	{
		private ResourceManager _resources = new ResourceManager(typeof(MainForm));

		private ScrollView _scrollView;
		private EditPanel _editPanel;
		private ToolBox _toolBox;
		private ImageList _toolBoxImages;
		private ToolBar _commandBar;
		private StatusBar _statusBar;
		private MainMenu _mainMenu;

		private MenuItem _menuFile;
		private MenuItem _menuSave;
		private MenuItem _menuPrintGraphic;
		private MenuItem _menuPrintDocumentation;
		private MenuItem _menuPageSetup;
		private MenuItem _menuPrintFont;
		private MenuItem _menuClose;
		private MenuItem _menuEdit;
		private MenuItem _menuUndo;
		private MenuItem _menuRedo;
		private MenuItem _menuUndoTo;
		private MenuItem _menuRedoTo;
		private MenuItem _menuCopy;
		private MenuItem _menuPaste;
		private MenuItem _menuDelete;
		private MenuItem _menuDeleteAll;
		private MenuItem _menuView;
		private MenuItem _menuGotoWorksheet;
		private MenuItem _menuRaster;

		private ToolBarButton _buttonSave;
		private ToolBarButton _buttonUndo;
		private ToolBarButton _buttonRedo;
		private ToolBarButton _buttonCopy;
		private ToolBarButton _buttonPaste;
		private ToolBarButton _buttonDelete;
		private ToolBarButton _buttonGotoWorksheet;
		private ToolBarButton _buttonRaster;

		/// <summary>
		/// The layout file given to InitializeFromLayoutFile; SaveLayout falls back to it when the load
		/// failed before the controller took the name.
		/// </summary>
		private string _layoutFile;

		/// <summary>
		/// Template ids of the ToolBox buttons in the order of ToolBox's button mapping; Guid.Empty
		/// stands for a separator.
		/// </summary>
		private static readonly Guid[] s_toolBoxTemplates =
		{
			TemplateDefinitions.s_templateIdExternalIn,
			TemplateDefinitions.s_templateIdExternalOut,
			Guid.Empty,
			TemplateDefinitions.s_templateIdAndGatter2Inputs,
			TemplateDefinitions.s_templateIdOrGatter2Inputs,
			TemplateDefinitions.s_templateIdXorGatter2Inputs,
			Guid.Empty,
			TemplateDefinitions.s_templateIdGate,
			TemplateDefinitions.s_templateIdBidirectionalGate,
			Guid.Empty,
			TemplateDefinitions.s_templateIdTimer,
			TemplateDefinitions.s_templateIdStaircaseLight,
			Guid.Empty,
			TemplateDefinitions.s_templateIdValueComparer,
			Guid.Empty,
			TemplateDefinitions.s_templateIDWorksheet
		};

		/// <summary>
		/// Registers with the user-information singleton and subscribes to Invalidated; Dispose
		/// undoes both. UpdateCommandStates touches the menu items and buttons, so it can only run
		/// after InitializeComponent.
		/// </summary>
		public MainForm()
		{
			InitializeComponent();
			ApplicationController.UserInformation.UserRelevantInformation.Instance.Register(this);
			_editPanel.GraphicLayoutController.Invalidated += new GraphicLayoutController.InvalidatedHandler(OnControllerInvalidated);
			UpdateCommandStates();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				ApplicationController.UserInformation.UserRelevantInformation.Instance.Unregister(this);
				// A new delegate instance still removes the earlier one, because delegates compare
				// equal by target and method.
				_editPanel.GraphicLayoutController.Invalidated -= new GraphicLayoutController.InvalidatedHandler(OnControllerInvalidated);
			}
			base.Dispose(disposing);
		}

		#region Initialisation
		/// <summary>
		/// The edit panel is created before the toolbox buttons because CreateToolBoxButton reads
		/// its controller's font for the previews.
		/// </summary>
		private void InitializeComponent()
		{
			SuspendLayout();

			_editPanel = new EditPanel();
			_scrollView = new ScrollView();
			_scrollView.AutoScroll = true;
			_scrollView.Dock = DockStyle.Fill;
			_scrollView.Controls.Add(_editPanel);

			_toolBox = new ToolBox();
			_toolBoxImages = new ImageList();
			_toolBoxImages.ImageSize = new Size(32, 32);
			_toolBoxImages.ColorDepth = ColorDepth.Depth32Bit;
			_toolBox.ImageList = _toolBoxImages;
			_toolBox.Appearance = ToolBarAppearance.Flat;
			_toolBox.ShowToolTips = true;
			_toolBox.Dock = DockStyle.Top;
			foreach (Guid templateId in s_toolBoxTemplates)
			{
				_toolBox.Buttons.Add(CreateToolBoxButton(templateId));
			}
			_toolBox.ToolBoxDrag += new ToolBox.ToolBoxDragEventHandler(OnToolBoxDrag);

			_commandBar = new ToolBar();
			_commandBar.Appearance = ToolBarAppearance.Flat;
			_commandBar.TextAlign = ToolBarTextAlign.Right;
			_commandBar.ShowToolTips = true;
			_commandBar.Dock = DockStyle.Top;
			_buttonSave = AddCommandButton("cmdSave");
			_commandBar.Buttons.Add(CreateSeparator());
			_buttonUndo = AddCommandButton("cmdUndo");
			_buttonRedo = AddCommandButton("cmdRedo");
			_commandBar.Buttons.Add(CreateSeparator());
			_buttonCopy = AddCommandButton("cmdCopy");
			_buttonPaste = AddCommandButton("cmdPaste");
			_buttonDelete = AddCommandButton("cmdDelete");
			_commandBar.Buttons.Add(CreateSeparator());
			_buttonGotoWorksheet = AddCommandButton("cmdGotoWorksheet");
			_buttonRaster = AddCommandButton("cmdRaster");
			_buttonRaster.Style = ToolBarButtonStyle.ToggleButton;
			_commandBar.ButtonClick += new ToolBarButtonClickEventHandler(OnCommandBarButtonClick);

			_statusBar = new StatusBar();
			_statusBar.Dock = DockStyle.Bottom;

			_menuSave = new MenuItem(_resources.GetString("cmdSave"), new EventHandler(OnSave), Shortcut.CtrlS);
			_menuPrintGraphic = new MenuItem(_resources.GetString("cmdPrintGraphic"), new EventHandler(OnPrintGraphic));
			_menuPrintDocumentation = new MenuItem(_resources.GetString("cmdPrintDocumentation"), new EventHandler(OnPrintDocumentation));
			_menuPageSetup = new MenuItem(_resources.GetString("cmdPageSetup"), new EventHandler(OnPageSetup));
			_menuPrintFont = new MenuItem(_resources.GetString("cmdPrintFont"), new EventHandler(OnPrintFont));
			_menuClose = new MenuItem(_resources.GetString("cmdClose"), new EventHandler(OnCloseMenu));
			_menuFile = new MenuItem(_resources.GetString("menuFile"), new MenuItem[] {
				_menuSave, new MenuItem("-"), _menuPrintGraphic, _menuPrintDocumentation, _menuPageSetup, _menuPrintFont,
				new MenuItem("-"), _menuClose });

			// Undo, redo and delete keep their keys in the edit panel (Ctrl+Z, Ctrl+Y, Del).
			_menuUndo = new MenuItem(_resources.GetString("cmdUndo"), new EventHandler(OnUndo));
			_menuRedo = new MenuItem(_resources.GetString("cmdRedo"), new EventHandler(OnRedo));
			_menuUndoTo = new MenuItem(_resources.GetString("cmdUndoTo"));
			_menuRedoTo = new MenuItem(_resources.GetString("cmdRedoTo"));
			_menuCopy = new MenuItem(_resources.GetString("cmdCopy"), new EventHandler(OnCopy), Shortcut.CtrlC);
			_menuPaste = new MenuItem(_resources.GetString("cmdPaste"), new EventHandler(OnPaste), Shortcut.CtrlV);
			_menuDelete = new MenuItem(_resources.GetString("cmdDelete"), new EventHandler(OnDelete));
			_menuDeleteAll = new MenuItem(_resources.GetString("cmdDeleteAll"), new EventHandler(OnDeleteAll));
			_menuEdit = new MenuItem(_resources.GetString("menuEdit"), new MenuItem[] {
				_menuUndo, _menuRedo, _menuUndoTo, _menuRedoTo, new MenuItem("-"),
				_menuCopy, _menuPaste, new MenuItem("-"), _menuDelete, _menuDeleteAll });
			_menuEdit.Popup += new EventHandler(OnEditMenuPopup);
			// A placeholder keeps the submenus openable; OnEditMenuPopup fills them with the markers.
			_menuUndoTo.MenuItems.Add(new MenuItem("-"));
			_menuRedoTo.MenuItems.Add(new MenuItem("-"));

			_menuGotoWorksheet = new MenuItem(_resources.GetString("cmdGotoWorksheet"), new EventHandler(OnGotoWorksheet));
			_menuRaster = new MenuItem(_resources.GetString("cmdRaster"), new EventHandler(OnRaster));
			_menuView = new MenuItem(_resources.GetString("menuView"), new MenuItem[] { _menuGotoWorksheet, _menuRaster });

			_mainMenu = new MainMenu(new MenuItem[] { _menuFile, _menuEdit, _menuView });

			Text = _resources.GetString("$this.Text");
			ClientSize = new Size(900, 600);
			StartPosition = FormStartPosition.CenterScreen;
			Menu = _mainMenu;
			// Fill first: docking runs from the last added control, so the bars take their space first.
			Controls.Add(_scrollView);
			Controls.Add(_toolBox);
			Controls.Add(_commandBar);
			Controls.Add(_statusBar);
			ResumeLayout(false);
		}

		private ToolBarButton CreateSeparator()
		{
			ToolBarButton separator = new ToolBarButton();
			separator.Style = ToolBarButtonStyle.Separator;
			return separator;
		}

		/// <summary>
		/// Text and tooltip come from the same resource key; the buttons appear in the order of the
		/// calls.
		/// </summary>
		private ToolBarButton AddCommandButton(string key)
		{
			ToolBarButton button = new ToolBarButton(_resources.GetString(key));
			button.ToolTipText = _resources.GetString(key);
			_commandBar.Buttons.Add(button);
			return button;
		}

		/// <summary>
		/// One ToolBox button per template: the template's preview as image, its name as tooltip.
		/// </summary>
		private ToolBarButton CreateToolBoxButton(Guid templateId)
		{
			// Guid.Empty entries in s_toolBoxTemplates become separators.
			if (templateId == Guid.Empty)
			{
				return CreateSeparator();
			}
			ToolBarButton button = new ToolBarButton();
			button.ToolTipText = TemplateDefinitions.GetLocalizedTemplateName(templateId);
			IElementTemplate template = LogicRegistry.BuildingBlocks.GetTemplate(templateId);
			// A template the registry does not return still gets a button with a tooltip but no
			// image.
			if (template != null)
			{
				Bitmap preview;
				// The worksheet template gets the worksheet's own drag image; every other template
				// uses the generic element one.
				if (templateId == TemplateDefinitions.s_templateIDWorksheet)
				{
					preview = GraphicalElementWorksheet.CreateDragImageForElementTemplate(template, _editPanel.GraphicLayoutController.Font, Point.Empty);
				}
				else
				{
					preview = GraphicalElement.CreateDragImageForElementTemplate(template, _editPanel.GraphicLayoutController.Font, Point.Empty);
				}
				_toolBoxImages.Images.Add(preview);
				// The image just appended is the last in the list, so Count - 1 is its index.
				button.ImageIndex = _toolBoxImages.Images.Count - 1;
			}
			return button;
		}
		#endregion

		#region Layout file
		public void InitializeFromLayoutFile(string file)
		{
			_layoutFile = file;
			_editPanel.LoadLayout(file);
			// Refreshes the command states for the newly loaded layout.
			UpdateCommandStates();
		}

		/// <summary>
		/// Saves to the layout file; after a failed load the controller has no file name yet, so the
		/// name given to InitializeFromLayoutFile is used.
		/// </summary>
		public void SaveLayout()
		{
			if (_editPanel.GraphicLayoutController.LayoutFilename == null)
			{
				_editPanel.GraphicLayoutController.SaveLayoutAs(_layoutFile);
			}
			else
			{
				_editPanel.SaveLayout();
			}
			UpdateCommandStates();
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			// A close already cancelled elsewhere is not prompted, and an unmodified layout closes
			// without asking.
			if (!e.Cancel && _editPanel.GraphicLayoutController.Modified)
			{
				DialogResult result = MessageBox.Show(this, _resources.GetString("txtSaveChanges"), Text,
					MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				// Yes saves and closes, No closes without saving, Cancel keeps the form open.
				if (result == DialogResult.Yes)
				{
					SaveLayout();
				}
				else if (result == DialogResult.Cancel)
				{
					e.Cancel = true;
				}
			}
			base.OnClosing(e);
		}
		#endregion

		#region Toolbox
		private void OnToolBoxDrag(ToolBox sender, IElementTemplate template)
		{
			_editPanel.StartTemplateDragDrop(template, DragDropEffects.Copy);
			UpdateCommandStates();
		}
		#endregion

		#region Commands
		private void OnSave(object sender, EventArgs e)
		{
			SaveLayout();
		}

		private void OnUndo(object sender, EventArgs e)
		{
			_editPanel.Undo();
			UpdateCommandStates();
		}

		private void OnRedo(object sender, EventArgs e)
		{
			_editPanel.Redo();
			UpdateCommandStates();
		}

		private void OnUndoToMarker(object sender, EventArgs e)
		{
			// The sender is the MarkerMenuItem that FillMarkerMenu built for the undo submenu, so
			// its marker is expected to be an IUndoMarker from GetUndoMarkers.
			_editPanel.UndoTo((IUndoMarker)((MarkerMenuItem)sender).Marker);
			UpdateCommandStates();
		}

		private void OnRedoToMarker(object sender, EventArgs e)
		{
			// Same for redo: the markers come from GetRedoMarkers and are cast to IRedoMarker.
			_editPanel.RedoTo((IRedoMarker)((MarkerMenuItem)sender).Marker);
			UpdateCommandStates();
		}

		private void OnCopy(object sender, EventArgs e)
		{
			// Nothing is copied when the panel reports nothing to copy; the states are refreshed
			// either way.
			if (_editPanel.CanCopyElements())
			{
				_editPanel.CopyElements();
			}
			UpdateCommandStates();
		}

		private void OnPaste(object sender, EventArgs e)
		{
			if (_editPanel.CanPasteElements())
			{
				_editPanel.PasteElements();
			}
			UpdateCommandStates();
		}

		private void OnDelete(object sender, EventArgs e)
		{
			_editPanel.DeleteSelectedItems();
			UpdateCommandStates();
		}

		private void OnDeleteAll(object sender, EventArgs e)
		{
			_editPanel.DeleteAllElementsAndLinks();
			UpdateCommandStates();
		}

		private void OnGotoWorksheet(object sender, EventArgs e)
		{
			_editPanel.QueryGotoWorksheet();
		}

		private void OnRaster(object sender, EventArgs e)
		{
			// Flips the raster setting. UpdateCommandStates then sets the menu check and the
			// toggle button's Pushed from the new value, which keeps both in step even after the
			// toolbar has toggled the button itself.
			_editPanel.RasterEnabled = !_editPanel.RasterEnabled;
			UpdateCommandStates();
		}

		private void OnCloseMenu(object sender, EventArgs e)
		{
			Close();
		}

		private void OnCommandBarButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{
			// The ToolBar raises one event for all its buttons, so the clicked button is matched
			// by reference; separators match nothing and do nothing.
			if (e.Button == _buttonSave) OnSave(sender, e);
			else if (e.Button == _buttonUndo) OnUndo(sender, e);
			else if (e.Button == _buttonRedo) OnRedo(sender, e);
			else if (e.Button == _buttonCopy) OnCopy(sender, e);
			else if (e.Button == _buttonPaste) OnPaste(sender, e);
			else if (e.Button == _buttonDelete) OnDelete(sender, e);
			else if (e.Button == _buttonGotoWorksheet) OnGotoWorksheet(sender, e);
			else if (e.Button == _buttonRaster) OnRaster(sender, e);
		}

		/// <summary>
		/// Fills the undo-to and redo-to submenus with the markers, the most recent first.
		/// </summary>
		private void OnEditMenuPopup(object sender, EventArgs e)
		{
			// The states are set first because FillMarkerMenu then overrides the Enabled of both
			// submenus based on the marker count.
			UpdateCommandStates();
			FillMarkerMenu(_menuUndoTo, _editPanel.GraphicLayoutController.GetUndoMarkers(), new EventHandler(OnUndoToMarker));
			FillMarkerMenu(_menuRedoTo, _editPanel.GraphicLayoutController.GetRedoMarkers(), new EventHandler(OnRedoToMarker));
		}

		private void FillMarkerMenu(MenuItem menu, ArrayList markers, EventHandler handler)
		{
			// Rebuilt on every popup, so the submenus always match the controller's current
			// markers.
			menu.MenuItems.Clear();
			foreach (object marker in markers)
			{
				menu.MenuItems.Add(new MarkerMenuItem(marker, handler));
			}
			// An empty submenu gets a separator placeholder and is disabled. For example, 0
			// markers give one "-" entry and a disabled submenu; 3 markers give 3 clickable
			// entries.
			if (markers.Count == 0)
			{
				menu.MenuItems.Add(new MenuItem("-"));
			}
			menu.Enabled = markers.Count > 0;
		}

		private void UpdateCommandStates()
		{
			GraphicLayoutController controller = _editPanel.GraphicLayoutController;
			// The chained assignments give a menu item and its toolbar button the same state; Save
			// is enabled only when the layout is modified.
			_menuSave.Enabled = _buttonSave.Enabled = controller.Modified;
			_menuUndo.Enabled = _buttonUndo.Enabled = _menuUndoTo.Enabled = controller.HasSomethingForUndo();
			_menuRedo.Enabled = _buttonRedo.Enabled = _menuRedoTo.Enabled = controller.HasSomethingForRedo();
			_menuCopy.Enabled = _buttonCopy.Enabled = _editPanel.CanCopyElements();
			_menuPaste.Enabled = _buttonPaste.Enabled = _editPanel.CanPasteElements();
			_menuDelete.Enabled = _buttonDelete.Enabled = controller.IsOneLinkOrElementSelected();
			_menuRaster.Checked = _buttonRaster.Pushed = _editPanel.RasterEnabled;
			// Without an installed printer both print commands are disabled, while page setup and
			// font stay available.
			bool printer = !Print.PageLayout.SoleInstance.NoPrinterInstalled;
			_menuPrintGraphic.Enabled = _menuPrintDocumentation.Enabled = printer;
		}

		private void OnControllerInvalidated(object sender, EventArgs args)
		{
			// Any Invalidated from the controller refreshes the command states as well.
			UpdateCommandStates();
		}
		#endregion

		#region Printing
		/// <summary>
		/// Asks for the printer with the page settings of the page layout; null when cancelled.
		/// </summary>
		private PrintDocument CreatePrintDocument()
		{
			PrintDocument document = new PrintDocument();
			// The page layout configures the document before the dialog opens, so the dialog
			// starts from those settings.
			Print.PageLayout.SoleInstance.ConfigureDocumentFromLayout(document);
			PrintDialog dialog = new PrintDialog();
			dialog.Document = document;
			if (dialog.ShowDialog(this) != DialogResult.OK)
			{
				// The callers treat null as a cancelled print and print nothing.
				return null;
			}
			return document;
		}

		private void OnPrintGraphic(object sender, EventArgs e)
		{
			PrintDocument document = CreatePrintDocument();
			if (document != null)
			{
				// The graphic printout takes the layout controller, and the documentation printout
				// below takes the logic layout and the page layout's font; both take the current
				// device.
				new GraphicsPrinter(document, _editPanel.GraphicLayoutController, CoreRepository.Instance.Device).Print();
			}
		}

		private void OnPrintDocumentation(object sender, EventArgs e)
		{
			PrintDocument document = CreatePrintDocument();
			if (document != null)
			{
				new Print.Printer(document, CoreRepository.Instance.Device, _editPanel.GraphicLayoutController.LogicLayout,
					Print.PageLayout.SoleInstance.Font).Print();
			}
		}

		private void OnPageSetup(object sender, EventArgs e)
		{
			Print.PageLayout.SoleInstance.ShowPageLayoutDialog();
		}

		private void OnPrintFont(object sender, EventArgs e)
		{
			Print.PageLayout.SoleInstance.ShowFontDialog();
		}
		#endregion

		/// <summary>
		/// Validation refusals and other user information go to the status bar.
		/// </summary>
		public void OnNewInformation(string info)
		{
			// Each message replaces the previous status text.
			_statusBar.Text = info;
		}

		/// <summary>
		/// Menu entry for one undo or redo marker; the marker names itself by ToString.
		/// </summary>
		private class MarkerMenuItem : MenuItem
		{
			private object _marker;

			/// <summary>
			/// The entry's text is taken from ToString once, when the submenu is rebuilt.
			/// </summary>
			public MarkerMenuItem(object marker, EventHandler onClick) : base(marker.ToString(), onClick)
			{
				_marker = marker;
			}

			public object Marker
			{
				get { return _marker; }
			}
		}
	}
}
