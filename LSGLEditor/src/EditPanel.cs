/*
 * Provides the drawing and input surface of a graphical logic-layout editor and hands nearly all
 * model work to one GraphicLayoutController. Painting goes through an off-screen bitmap: first a
 * white background, then an optional grid, then the controller's content. Mouse, keyboard,
 * context-menu and drag-and-drop input become controller calls, and each layout change is wrapped
 * in an undo marker that is opened, then committed or discarded. A shared DragInfo (the dragged
 * object, grab offset and start point) and a DragImage preview carry drag state from mouse-move
 * through drag-over to drop. If Control is still held after a template drop, the template stays
 * armed and each click places another copy. After most edits the panel recomputes its needed size
 * and raises MinimumSizeChanged, and undo/redo callbacks scroll the parent, which must be a
 * ScrollView, to the changed item.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace LSGLEditor
{
	/// <summary>
	/// Implementing IUndoRedoEvents lets the undo/redo registry call the On… methods at the end of
	/// this class after an element or link has been changed by undo or redo.
	/// </summary>
	public class EditPanel : System.Windows.Forms.Panel, ApplicationController.IUndoRedoEvents
	{
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components;

        /// <summary>
        /// Dient zum Auslesen von Texten aus Resourcen.
        /// </summary>
        private System.Resources.ResourceManager _resources = new System.Resources.ResourceManager(typeof(ResourceHelperEditPanel));

		/// <summary>
		/// This is the only context menu. Its items are cleared and rebuilt in
		/// contextMenuElement_Popup each time it opens, so no item persists between openings.
		/// Dispose disposes it explicitly because it is never added to components.
		/// </summary>
		private System.Windows.Forms.ContextMenu contextMenuElement;

        /// <summary>
        /// Breite des angezeigten Rasters (in Pixel)
        /// </summary>
        private static int _rasterWidth = 15;

        /// <summary>
        /// This controller owns the layout model, the selection, the clipboard operations, the undo
        /// markers and the drawing of content. Its Invalidated event drives repaints of this panel,
        /// and it is created together with the panel and never replaced.
        /// </summary>
        ApplicationController.GraphicLayoutController _controller = new ApplicationController.GraphicLayoutController();
        /// <summary>
        /// Returns the same controller instance the panel uses internally.
        /// DragObjectOverlappsWithOtherElement reads the element list through this property.
        /// </summary>
        public ApplicationController.GraphicLayoutController GraphicLayoutController
        {
            get { return _controller; }
        }
        /// <summary>
        /// This grid flag is read both when painting and when snapping positions in
        /// AdjustPositionAccordingToRaster and DropMultipleElements.
        /// </summary>
        private bool _rasterEnabled = false;
        /// <summary>
        /// The setter repaints at once. Changing the flag only affects later drops and moves;
        /// elements that are already placed keep their positions.
        /// </summary>
        public bool RasterEnabled
        {
            get { return _rasterEnabled; }
            set { _rasterEnabled = value; Invalidate(); }
        }
        /// <summary>
        /// Verhindert, dass eine Tastaturaktion erneut ausgeführt wird, solange die vorherige noch läuft.
        /// </summary>
        private bool _busy = false;

        /// <summary>
        /// Mindestgröße vom Editor
        /// </summary>
        private readonly System.Drawing.Size _minSize = new System.Drawing.Size(600, 300);

        /// <summary>
        /// Minimalgröße vom Editor, wird gesetzt wenn sich die Masse der Elemente ändern.
        /// </summary>
        private System.Drawing.Size _sizeMin = new System.Drawing.Size(400, 200);

        /// <summary>
        /// Set in contextMenuElement_Popup only when the menu opens over an element or a link. The
        /// delete and edit handlers check MenuType before they use Element or Link, because only
        /// one of the two is filled.
        /// </summary>
        private ContextMenuInfo _contextMenuInfo;

        /// <summary>
        /// Non-null only between the start of a rubber-band selection in OnMouseMove and
        /// OnMultipleSelectionFinished. While its IsDragging is true, OnMouseMove and OnMouseUp
        /// ignore all other mouse work.
        /// </summary>
        private MultipleSelectDragHandler _multiSelectDragHandler;

        /// <summary>
        /// Set to this panel if it had focus when the context menu opened, otherwise null. Menu
        /// handlers call Focus on it afterwards so that keyboard shortcuts keep working.
        /// </summary>
        private Control _activeBeforeContextMenu;

        /// <summary>
        /// Created in OnDragLeave to scroll the parent while a drag is outside the panel.
        /// OnDragEnter disposes it, so at most one exists at a time.
        /// </summary>
        private DragDropScrollHandler _scrollHandler;

        /// <summary>
        /// Shared drag state: the dragged object, its preview bitmap, the grab offset inside it and
        /// the starting point. It is filled by InitializeDragObjectFromPoint or
        /// StartTemplateDragDrop, read by the drag-over and drop code, and cleared by ResetContent.
        /// </summary>
        private DragInfo _draginfo = new DragInfo();

        /// <summary>
        /// The preview bitmap that follows the cursor. It stays visible after a drop with Control
        /// held, which marks the template placement mode.
        /// </summary>
        private DragImage _dragImage = new DragImage();

        /// <summary>
        /// Holds the tooltip currently shown. ShowToolTip creates a new one only after this one has
        /// been disposed.
        /// </summary>
        private SimpleToolTip.ToolTip _toolTip;

        #region EventArgs
        /// <summary>
        /// Definition des Events, das gefeuert wird wenn die Mindestgröße angepasst werden muss (Größenzug)
        /// </summary>
        public event EventHandler MinimumSizeChanged;

        /// <summary>
        /// Zugriff auf die Minimalgröße (Groesse, die benoetigt wird um alle Elemente und Verbindungen zu sehen)
        /// </summary>
        public System.Drawing.Size MinumumSize
        {
            // Recomputed on each read from the current layout plus the margin. It does not return
            // the cached _sizeMin.
            get { return GetSizeToFitAllElementsAndLinks(); }
        }

        #endregion

        /// <summary>
        /// The constructor wires everything together. Undo registration comes last, so the panel is
        /// complete before the registry can call back into it.
        /// </summary>
        public EditPanel()
        {
            // Must run first because it creates contextMenuElement and attaches every input
            // handler.
            InitializeComponent();

            // Any change the controller reports repaints the whole panel through Invalidate.
            _controller.Invalidated += new ApplicationController.GraphicLayoutController.InvalidatedHandler(OnControllerInvalidated);
            // With Opaque the background is not erased before painting. OnPaint therefore fills
            // the whole clip rectangle itself, which together with UserPaint and
            // AllPaintingInWmPaint avoids flicker.
            SetStyle(ControlStyles.Opaque, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);

            // register panel as deferer of undo action to be able to ensure visbility of changed objects
            ApplicationController.UndoableActions.UndoRedoEventRegistry.Register(this);
        }

        /// <summary>
        /// Destruktor
        /// </summary>
        ~EditPanel()
        {
            // The finalizer also removes the registration, so the registry stops referencing a
            // panel that was collected without Dispose.
            ApplicationController.UndoableActions.UndoRedoEventRegistry.Unregister(this);
        }

        /// <summary>
        /// Releases designer components, the undo registration and the context menu, then lets the
        /// base Panel release itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                // After this the registry no longer calls the On… methods on a disposed panel.
                ApplicationController.UndoableActions.UndoRedoEventRegistry.Unregister(this);

                // The menu was created in InitializeComponent and not placed in components, so it
                // is disposed here by hand.
                contextMenuElement.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Initialisierung
        /// <summary>
        /// Initialisierung der Komponenten. Events werden hier registiert
        /// </summary>
        private void InitializeComponent()
		{
			this.contextMenuElement = new System.Windows.Forms.ContextMenu();
            contextMenuElement.Popup += new System.EventHandler(contextMenuElement_Popup);
            this.AllowDrop = true;
            this.ContextMenu = this.contextMenuElement;
            this.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.TabStop = true;
            this.Click += new System.EventHandler(this.OnClick);
            this.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.OnGiveFeedback);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.OnDragEnter);
            this.DragLeave += new System.EventHandler(this.OnDragLeave);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnDragDrop);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.Leave += new System.EventHandler(this.OnLeaveFocus);
            this.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.OnQueryContinueDrag);
            this.DoubleClick += new System.EventHandler(this.OnDoubleClick);
            this.ParentChanged += new System.EventHandler(this.OnParentChanged);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.OnDragOver);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouseMove);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            this.KeyUp += new KeyEventHandler(EditPanel_KeyUp);
		}
        #endregion

        #region Contextmenüs
        /// <summary>
        /// Event-Handler für die Menüauswahl "Kopieren" auf dem Contextmenü.
        /// </summary>
        private void OnContextMenuCopy(object sender, EventArgs e)
        {
            CopyElements();
        }

        /// <summary>
        /// Event-Handler für die Menüauswahl "Einfügen" auf dem Contextmenü.
        /// </summary>
        private void OnContextMenuPaste(object sender, EventArgs e)
        {
            PasteElements();
        }
        /// <summary>
        /// Event-Handler für die Menüauswahl "Delete" auf dem Contextmenü.
        /// </summary>
        private void OnContextMenuDeleteLink(object sender, System.EventArgs e)
        {
            // Acts only when the menu was opened over a link. InternalDeleteLink still asks the
            // user for confirmation.
            if (_contextMenuInfo != null && _contextMenuInfo.MenuType == EditPanel.ContextMenuInfo.MenuTypes.MenuTypeLink)
            {
                //Shows a messagebox JUST yes or No
                InternalDeleteLink(_contextMenuInfo.Link);
            }
        }
        /// <summary>
        /// Event-Handler für die Menüauswahl "Delete" auf dem Contextmenü.
        /// </summary>
        private void OnContextMenuDeleteElement(object sender, System.EventArgs e)
        {
            // Acts only when the menu was opened over an element. InternalDeleteElement asks for
            // confirmation and shows the element's name in the question.
            if (_contextMenuInfo != null && _contextMenuInfo.MenuType == EditPanel.ContextMenuInfo.MenuTypes.MenuTypeElement)
            {
                //Shows a messagebox JUST yes or No
                InternalDeleteElement(_contextMenuInfo.Element);
            }
        }
        /// <summary>
        /// Opens the worksheet navigation dialog, then gives focus back to the panel if it had
        /// focus when the menu opened.
        /// </summary>
        private void OnContextMenuGotoWorksheet(object sender, EventArgs e)
        {
            QueryGotoWorksheet();

            if (_activeBeforeContextMenu != null)
            {
                _activeBeforeContextMenu.Focus();
            }
        }

        /// <summary>
        /// Event-Handler für die Menüauswahl "Delete" auf dem Contextmenü.
        /// </summary>
        private void OnContextMenuDelete(object sender, System.EventArgs e)
        {
            // Used for the Delete item that appears when more than one object is selected. The
            // actual path is chosen in DeleteSelectedItems.
            DeleteSelectedItems();
        }

        #endregion

        #region Löschen
        /// <summary>
        /// Event-Handler für die Löschen-Aktion mit der Tastenkombination Entf.
        /// </summary>
        public void DeleteSelectedItems()
        {
            // The path is chosen from the selection counts. Two elements and one link give 3 and
            // one bulk confirmation. One element and no link asks by element name. One link and no
            // element asks with the link text. Nothing selected does nothing.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                int count = _controller.GetSelectedElementsCount();
                int countLinks = _controller.GetSelectedLinksCount();
                if (count + countLinks > 1)
                {
                    InternalDeleteSelectedItems();
                }
                else if (count == 1)
                {
                    // This branch is only reached when elements plus links is at most 1, so here
                    // there are no selected links. The graphical element's LogicElement is what
                    // the confirmation and the controller need.
                    InternalDeleteElement(_controller.GetSelectedElement().LogicElement);
                }
                else if (countLinks == 1)
                {
                    InternalDeleteLink(_controller.GetSelectedLink().LogicLink);
                }
            }
            finally
            {
                // The cursor is set back to Arrow rather than to whatever cursor was shown before.
                Cursor.Current = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Lösch alle Elemente und Verbindungen im Arbeitsbereich inkl. der Beobachtungselemente
        /// </summary>
        public void DeleteAllElementsAndLinks()
        {
            // Asks once for the whole sheet. After a No nothing changes. This path does not call
            // ResizeToFitAllElementsVisible.
            if (MessageBox.Show(
                    _resources.GetString("DeleteAllItems"),
                    _resources.GetString("DeletingAllItems"),
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question
                    ) == DialogResult.Yes)
            {
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    // The controller removes everything, including the observation elements
                    // mentioned in the summary.
                    _controller.DeleteAllElementsAndLinks();
                }
                finally
                {
                    Cursor.Current = Cursors.Arrow;
                }
            }
        }

        /// <summary>
        /// Gibt einen Dialog aus um das Löschen von mehreren Elementen zu bestätigen. Falls die Löschaktion mit
        /// Yes bestätigt wird, wird die Paneloberfläche und die interne Logik aktualisiert, so dass die entsprechenden
        /// Elemente nicht mehr gezeigt  werden und auch in der internen Logik entfernt sind.
        ///
        /// Die Auswahl erfolgt in dem auf dem angezeigten Arbeitsblatt die zu löschenden Elemente mit der linken Maustaste
        /// angeklickt werden.
        /// </summary>
        private void InternalDeleteSelectedItems()
        {
            // One Yes/No dialog covers the whole selection. After deleting, the minimum size is
            // recomputed because the layout may have shrunk.
            if (MessageBox.Show(
                _resources.GetString("DeleteSelectedItems"),
                _resources.GetString("DeletingSelectedItems"),
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question
                ) == DialogResult.Yes)
            {
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    _controller.InternalDeleteSelectedItems();
                    ResizeToFitAllElementsVisible();
                }
                finally
                {
                    Cursor.Current = Cursors.Arrow;
                }
            }
        }

        /// <summary>
        /// Gibt einen Dialog aus um das Löschen von einem Element zu bestätigen. Falls die Löschaktion mit
        /// Yes bestätigt wird, wird die Paneloberfläche un die interne Logik aktualisiert, so dass das entsprechende
        /// Elementen nicht mehr gezeiht und auch in der internen Logik nicht mehr vorhanden ist.
        ///
        /// Die Auswahl erfolgt in dem auf dem angezeigten Arbeitsblatt das zu löschende Element mit der linken Maustaste
        /// angeklickt wird. .z.B. Rechtsklick auf das Element und dann Delete wählen.
        /// </summary>
        private void InternalDeleteElement(LSGLLogicInterfaces.IElement element)
        {
            // The element's name is inserted into the resource format string, so the dialog names
            // the exact element about to be removed.
            if (MessageBox.Show(
                string.Format(_resources.GetString("DeleteElementWithName"),
                element.GetName()),
                _resources.GetString("DeletingElement"),
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question
                ) == DialogResult.Yes)
            {
                _controller.InternalDeleteElement(element);
            }
        }

        public void Undo()
        {
            // The previous cursor is saved so the finally block can restore it, even when the
            // controller throws.
            Cursor oldCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                _controller.Undo();
                ResizeToFitAllElementsVisible();
            }
            finally
            {
                // Restoring the saved cursor also keeps a wait cursor set by an outer caller in
                // place.
                Cursor.Current = oldCursor;
            }
        }

        /// <summary>
        /// Undoes every step back to the given marker in one call, then resizes once for the final
        /// layout.
        /// </summary>
        public void UndoTo(LSGLLogicInterfaces.LSGLUndoInterfaces.IUndoMarker marker)
        {
            Cursor oldCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                _controller.UndoTo(marker);
                ResizeToFitAllElementsVisible();
            }
            finally
            {
                Cursor.Current = oldCursor;
            }
        }

        /// <summary>
        /// Unlike Undo, Redo always ends with the Default cursor and does not keep the cursor shown
        /// before.
        /// </summary>
        public void Redo()
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                _controller.Redo();
                ResizeToFitAllElementsVisible();
            }
            finally
            {
                // Default is set even if the controller throws, because it is in the finally
                // block.
                Cursor.Current = Cursors.Default;
            }
        }

        public void RedoTo(LSGLLogicInterfaces.LSGLUndoInterfaces.IRedoMarker marker)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                _controller.RedoTo(marker);
                ResizeToFitAllElementsVisible();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Gibt einen Dialog aus um das Löschen von einer  Verbindung zu bestätigen. Falls die Löschaktion mit
        /// Yes bestätigt wird, wird die Paneloberfläche un die interne Logik aktualisiert, so dass die entsprechende
        /// Verbindung nicht mehr gezeiht und auch in der internen Logik nicht mehr vorhanden ist.
        ///
        /// Die Auswahl erfolgt in dem auf dem angezeigten Arbeitsblatt die zu löschende Verbindung mit der linken Maustaste
        /// angeklickt wird.
        /// </summary>
        private void InternalDeleteLink(LSGLLogicInterfaces.ILink link)
        {
            // The link confirmation uses fixed resource text without a name. After Yes the link is
            // removed and the needed size is recomputed.
            if (MessageBox.Show(
                _resources.GetString("DeleteSelectedLink"),
                _resources.GetString("DeletingLink"),
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question
                ) == DialogResult.Yes)
            {
                _controller.InternalDeleteLink(link);
                ResizeToFitAllElementsVisible();
            }
        }

        #endregion
        #region Arbeitsblattverwaltung(Laden, speichern)
        /// <summary>
        /// Event-Handler für die Menüauswahl "Laden" auf Menüleiste.
        /// </summary>
        public void LoadLayout(string filename)
        {
            // Loads through the controller and then resizes, so the scroll area fits the loaded
            // layout before the first repaint.
            _controller.LoadLayout(filename);
            ResizeToFitAllElementsVisible();
        }

        /// <summary>
        /// Saving is a plain pass-through. The panel and its size stay as they are.
        /// </summary>
        public void SaveLayout()
        {
            _controller.SaveLayout();
        }
        #endregion

        #region Zeichnen
        /// <summary>
        /// Double buffering: only the clip region is drawn, into a bitmap of the clip's size.
        /// Bitmap point (0,0) matches client point ClipRectangle.Location, so the grid and the
        /// controller receive the clip rectangle to shift their output, and the result is copied
        /// back at that location.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            // using double buffering
            Rectangle clippingRect = pe.ClipRectangle;
            // System.Drawing.Bitmap rejects a width or height of 0. An empty clip therefore gets a
            // 1-by-1 bitmap instead of an exception.
            Bitmap bm = new Bitmap(clippingRect.Width > 0 ? pe.ClipRectangle.Width : 1, pe.ClipRectangle.Height > 0 ? pe.ClipRectangle.Height : 1, pe.Graphics);
            Graphics graphics = Graphics.FromImage(bm);
            Rectangle rect = new Rectangle(0,0,bm.Width,bm.Height);

            // draw raster
            graphics.FillRectangle(Brushes.White, rect);
            // The grid is drawn after the white fill and before the content, so elements and links
            // cover the grid lines.
            if (_rasterEnabled)
            {
                DrawRaster(graphics, rect, pe.ClipRectangle.Location);
            }

            // draw element
            _controller.DrawContent(graphics, rect, pe.ClipRectangle);

            // draw to controls
            pe.Graphics.DrawImage(bm, pe.ClipRectangle.Location.X, pe.ClipRectangle.Location.Y);
            // Both the Graphics and the Bitmap are created anew on each paint and released here,
            // so no GDI handles build up.
            graphics.Dispose();
            bm.Dispose();
        }

        /// <summary>
        /// Lines lie at multiples of _rasterWidth in client coordinates, from 15 up to below Width
        /// or Height, and only those inside the clip are drawn, shifted by offset. With offset.X 40
        /// and rect.Width 100, vertical lines at 45, 60, … 135 are drawn at bitmap x 5, 20, … 95.
        /// </summary>
        private void DrawRaster(Graphics graphics, Rectangle rect, Point offset)
        {
            // draw vertical lines
            for (int i = _rasterWidth; i < Width; i += _rasterWidth)
            {
                // The check includes both ends, so a line on the clip's right edge is drawn at x =
                // rect.Width, just outside the bitmap.
                if (i >= offset.X && i <= offset.X + rect.Width)
                {
                    graphics.DrawLine(Pens.LightGray, i - offset.X, 0, i - offset.X, rect.Height);
                }
            }

            // draw horizontal lines
            for (int i = _rasterWidth; i < Height; i += _rasterWidth)
            {
                // Same filter for horizontal lines, using the clip's top and height.
                if (i >= offset.Y && i <= offset.Y + rect.Height)
                {
                    graphics.DrawLine(Pens.LightGray, 0, i - offset.Y, rect.Width, i - offset.Y);
                }
            }
        }

        #endregion

        #region unclassified
        /// <summary>
        /// Adds a fixed margin of 150 pixels in each direction to the controller's layout size. A
        /// layout of 800 by 500 gives 950 by 650.
        /// </summary>
        private System.Drawing.Size GetSizeToFitAllElementsAndLinks()
        {
            Size size = _controller.GetLayoutSize();
            size.Width += 150;
            size.Height += 150;
            return size;
        }

        /// <summary>
        /// Caches the new size in _sizeMin and tells listeners. The event carries no size, so
        /// listeners have to query it.
        /// </summary>
        private void ResizeToFitAllElementsVisible()
        {
            _sizeMin = GetSizeToFitAllElementsAndLinks();
            Fire_MinimumSizeChangedEvent();
        }

        /// <summary>
        /// The null check avoids a NullReferenceException when nobody has subscribed.
        /// </summary>
        private void Fire_MinimumSizeChangedEvent()
        {
            if (MinimumSizeChanged != null)
            {
                MinimumSizeChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Liefert die auszugebenden Koordinaten auf das Mindestmaß des verwendeten Rasters. Falls das verwendente
        /// Raster nicht aktiv ist, wird die vorgegebene Position unverändert zurückgeliefert.
        /// </summary>
        private Point AdjustPositionAccordingToRaster(Point position)
        {
            // With the grid off, positions pass through unchanged. GetOffsetToRaster must not be
            // used then, because it would return the full value.
            if (!RasterEnabled)
            {
                return position;
            }
            // Snaps to the nearest grid line by subtracting the signed remainder. With width 15, x
            // = 22 has remainder 7 and goes to 15, while x = 23 has remainder 8, becomes -7 and
            // goes to 30.
            Size offset = GetOffsetToRaster(new Size(position.X, position.Y));
            int left = position.X - offset.Width;
            int top = position.Y - offset.Height;
            return new Point(left, top);
        }

        /// <summary>
        /// Liefert die auszugebenden Koordinaten auf das Mindestmaß des verwendeten Rasters. Falls das verwendente
        /// Raster nicht aktiv ist, wird die vorgegebene Position unverändert zurückgeliefert.
        /// </summary>
        private Size GetOffsetToRaster(Size size)
        {
            // Both callers check RasterEnabled before calling. With the grid off this returns the
            // input itself, and subtracting that would zero the value.
            if (!RasterEnabled)
            {
                return size;
            }
            // Remainders above 7, half of 15 in integer division, turn into a negative offset so
            // the value rounds up. C# % keeps the sign of the dividend, so negative inputs move
            // toward zero: -23 has remainder -8 and gives -15.
            int offsetWidth = size.Width % _rasterWidth;
            if (offsetWidth > _rasterWidth / 2)
            {
                offsetWidth = (_rasterWidth - offsetWidth) * -1;
            }
            int offsetHeight = size.Height % _rasterWidth;
            if (offsetHeight > _rasterWidth / 2)
            {
                offsetHeight = (_rasterWidth - offsetHeight) * -1;
            }
            return new Size(offsetWidth, offsetHeight);
        }

        /// <summary>
        /// Creates an element from a template at the drop position inside one undo marker. A
        /// ComandResultException discards the marker and shows its message. Any other exception
        /// goes to the controller's open-marker handler. Either way the cursor ends as Arrow.
        /// </summary>
        private void DropElementTemplate(LSGLLogicInterfaces.IElementTemplate template, DragEventArgs args)
        {
            if (template != null)
            {
                try
                {
                    try
                    {
                        // The marker is opened before the element exists, so the creation and the
                        // snapping below are committed together.
                        _controller.OpenUndoMarker(_resources.GetString("UndoCreateElement"));

                        Cursor.Current = Cursors.WaitCursor;

                        // args.X and args.Y are screen coordinates. Subtracting the grab offset
                        // first places the element's top-left corner where the preview's top-left
                        // was. For a template the offset is half the preview, so an 80-by-40
                        // preview dropped with the cursor at client (200,100) gives (160,80).
                        Point dropPoint = this.PointToClient(new Point(args.X - _draginfo.Offset.Width, args.Y - _draginfo.Offset.Height));
                        ApplicationController.GraphicalElement element = _controller.AddElementFromTemplate(template, dropPoint);

                        // The element is first created at the raw point and then moved onto the
                        // grid while the marker is still open.
                        if (RasterEnabled)
                        {
                            element.Position = AdjustPositionAccordingToRaster(element.Position);
                        }
                        _controller.CommitUndoMarker();
                        // Update repaints the invalidated areas right away, before the drop
                        // handler goes on.
                        this.Update();
                    }
                    catch (LSGLLogicInterfaces.ComandResultException e)
                    {
                        // A command that refuses its input leaves no half-finished undo step
                        // behind.
                        _controller.DiscardOpenUndoMarker();
                        MessageBox.Show(e.Message);
                    }
                    catch (Exception e)
                    {
                        // Unexpected failures are handed to the controller, which has to deal with
                        // the still open marker.
                        _controller.HandleExceptionWhileUndoMarkerIsOpen(e);
                    }
                }
                finally
                {
                    Cursor.Current = Cursors.Arrow;
                }
            }
        }

        /// <summary>
        /// Moves one element to a client position, snapped when the grid is on, as one undo step
        /// named from the MovingElement resource.
        /// </summary>
        private void InternalMoveGraphicalElement(ApplicationController.GraphicalElement element, Point positionClientCoor)
        {
            try
            {
                _controller.OpenUndoMarker(_resources.GetString("MovingElement"));
                // Snapping here means keyboard-free drops and programmatic moves obey the grid the
                // same way.
                _controller.MoveGraphicalElement(element, AdjustPositionAccordingToRaster(positionClientCoor));
                _controller.CommitUndoMarker();
            }
            catch (Exception e)
            {
                _controller.HandleExceptionWhileUndoMarkerIsOpen(e);
            }
        }

        /// <summary>
        /// Keeps the grab point under the cursor. The offset is where the element was pressed
        /// relative to its position, as set in InitializeDragObjectFromPoint.
        /// </summary>
        private void DropGraphicalElement(ApplicationController.GraphicalElement graphicalElement, DragEventArgs args)
        {
            // The offset is subtracted in screen coordinates before conversion. A shift does not
            // change under PointToClient, so the order does not matter.
            Point dropPoint = new Point(args.X - _draginfo.Offset.Width, args.Y - _draginfo.Offset.Height);
            InternalMoveGraphicalElement(graphicalElement, this.PointToClient(dropPoint));
        }

        /// <summary>
        /// An InPoint was dragged onto an OutPoint. The target is found at the raw cursor position,
        /// without any grab offset, and the two are linked.
        /// </summary>
        private void DropInPoint(LSGLLogicInterfaces.IInPoint inPoint, DragEventArgs args)
        {
            Point point = new Point(args.X, args.Y);
            point = this.PointToClient(point);
            // The OutPoint lookup uses the same client point that IsDropAllowedForInPoint checked
            // while dragging.
            LSGLLogicInterfaces.IOutPoint outPoint = _controller.GetOutPointFromPoint(point);
            InternalAddGraphicalLink(inPoint, outPoint);
        }

        /// <summary>
        /// Adds one link between the two points as its own undo step. Any exception goes to the
        /// controller's open-marker handling.
        /// </summary>
        private void InternalAddGraphicalLink(LSGLLogicInterfaces.IInPoint inPoint, LSGLLogicInterfaces.IOutPoint outPoint)
        {
            try
            {
                _controller.OpenUndoMarker(_resources.GetString("CreateLink"));
                _controller.AddGraphicalLink(inPoint, outPoint);
                _controller.CommitUndoMarker();
            }
            catch (Exception e)
            {
                _controller.HandleExceptionWhileUndoMarkerIsOpen(e);
            }
        }

        /// <summary>
        /// The mirror of DropInPoint: an OutPoint dropped on an InPoint.
        /// </summary>
        private void DropOutPoint(LSGLLogicInterfaces.IOutPoint outPoint, DragEventArgs args)
        {
            Point point = new Point(args.X, args.Y);
            point = this.PointToClient(point);
            LSGLLogicInterfaces.IInPoint inPoint = _controller.GetInPointFromPoint(point);
            InternalAddGraphicalLink(inPoint, outPoint);
        }

        /// <summary>
        /// Moves the whole selection by how far the cursor travelled since the drag started, as one
        /// undo step.
        /// </summary>
        private void DropMultipleElements(System.Collections.ArrayList listOfElements, DragEventArgs args)
        {
            System.Drawing.Point dropPoint = this.PointToClient(new System.Drawing.Point(args.X, args.Y));
            // This is the drop point minus _draginfo.StartingPoint. With a starting point of
            // (100,100) and a drop at (137,90) the shift is (37,-10).
            System.Drawing.Size difference = new Size(dropPoint.X - _draginfo.StartingPoint.X, dropPoint.Y - _draginfo.StartingPoint.Y);
            try
            {
                _controller.OpenUndoMarker(_resources.GetString("MultipleMoveElements"));
                // The shift itself is snapped, not each element. (37,-10) becomes (30,0), because
                // -10 has remainder -10, which is not above 7, so the whole -10 is removed.
                if (RasterEnabled)
                {
                    difference -= GetOffsetToRaster(difference);
                }

                _controller.MoveMultipleGraphicalElements(listOfElements, difference);
                _controller.CommitUndoMarker();
            }
            catch (Exception e)
            {
                _controller.HandleExceptionWhileUndoMarkerIsOpen(e);
            }
        }

        /// <summary>
        /// Classifies the drop, hides the preview, runs the matching Drop… method, then recomputes
        /// the minimum size. Afterwards the drag state is cleared, or, for a template dropped with
        /// Control held, the preview is shown again so clicks can place more copies. Every
        /// exception is logged and rethrown, and the cursor ends as Default.
        /// </summary>
        private void OnDragDrop(object sender, DragEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Type detection and the object read below both use the first data format. The
                // object is cast according to that type.
                DragInfo.DragItemType type = GetDraggedItemType(e.Data);
                // Reads the same object that GetDraggedItemType inspected. The cast in each case
                // relies on that.
                string[] formats = e.Data.GetFormats();
                Object obj = e.Data.GetData(formats[0]);

                bool tidyUpImage = true;
                // Hidden before the drop so the preview is not painted into the Update inside
                // DropElementTemplate.
                _dragImage.HideImage();
                switch (type)
                {
                    case DragInfo.DragItemType.ElementTemplate:
                        DropElementTemplate((LSGLLogicInterfaces.IElementTemplate)obj, e);
                        // Exactly Control only: Control plus Shift does not keep placement mode.
                        if (ModifierKeys == Keys.Control)
                        {
                            tidyUpImage = false;
                        }
                        break;
                    case DragInfo.DragItemType.GraphicalElement:
                        DropGraphicalElement((ApplicationController.GraphicalElement)obj, e);
                        break;
                    case DragInfo.DragItemType.InPoint:
                        DropInPoint((LSGLLogicInterfaces.IInPoint)obj, e);
                        break;
                    case DragInfo.DragItemType.OutPoint:
                        DropOutPoint((LSGLLogicInterfaces.IOutPoint)obj, e);
                        break;
                    case DragInfo.DragItemType.MultipleElements:
                        DropMultipleElements((System.Collections.ArrayList)obj, e);
                        break;
                    default:
                        {
                            LoggingFramework.LogService.Log.LogError("unknown dragged item type found");
                            // Unlike OnDragOver, an unknown type here is an error. The throw
                            // reaches the outer catch, which logs it a second time and rethrows.
                            throw new ArgumentException("unknown dragged item type found", type.ToString());
                        }
                }
                // Runs after every known drop type, so moves, new elements and new links can all
                // enlarge the scroll area.
                ResizeToFitAllElementsVisible();
                // After a Control template drop, _draginfo keeps the template and its offset.
                // OnClick and OnMouseMove then read it as placement mode.
                if (tidyUpImage)
                {
                    _draginfo.ResetContent();
                }
                else
                {
                    _dragImage.ShowImage();
                }
            }
            catch (Exception ex)
            {
                LoggingFramework.LogService.Log.LogException(ex);
                throw;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Tests the object stored under the first format in a fixed order: template, graphical
        /// element, InPoint, OutPoint, ArrayList. An object matching several tests gets the first
        /// one.
        /// </summary>
        private DragInfo.DragItemType GetDraggedItemType(System.Windows.Forms.IDataObject data)
        {
            string[] formats = data.GetFormats();
            object obj = data.GetData(formats[0]);

            // The template is tested first, so a template object is never treated as any of the
            // later types.
            if (obj is LSGLLogicInterfaces.IElementTemplate)
            {
                return DragInfo.DragItemType.ElementTemplate;
            }

            if (obj is ApplicationController.GraphicalElement)
            {
                return DragInfo.DragItemType.GraphicalElement;
            }

            if (obj is LSGLLogicInterfaces.IInPoint)
            {
                return DragInfo.DragItemType.InPoint;
            }

            if (obj is LSGLLogicInterfaces.IOutPoint)
            {
                return DragInfo.DragItemType.OutPoint;
            }

            if (obj is System.Collections.ArrayList)
            {
                return DragInfo.DragItemType.MultipleElements;
            }
            // Data from any other source, such as files or text from outside, ends up here.
            return DragInfo.DragItemType.Unknown;
        }

        /// <summary>
        /// The drag is back over the panel: auto-scrolling stops and the preview reappears.
        /// </summary>
        private void OnDragEnter(object sender, DragEventArgs e)
        {
            // The handler is disposed before its reference is dropped, so its scrolling stops.
            if (_scrollHandler != null)
            {
                _scrollHandler.Dispose();
                _scrollHandler = null;
            }
            _dragImage.ShowImage();
        }

        /// <summary>
        /// A template may be dropped only if the new element's top-left corner, the cursor minus
        /// the grab offset, is not left of or above the panel and its area overlaps no element.
        /// With the cursor at client (30,10) and offset (40,20) the corner is (-10,-10), so the
        /// drop is refused.
        /// </summary>
        private bool IsDropAllowedForElementTemplate(DragEventArgs args)
        {
            // position....
            Point mouseLocation = PointToClient(new Point(args.X, args.Y));
            Size offset = _draginfo.Offset;
            // Point.Offset changes the local copy in place. Both components of _draginfo.Offset
            // are subtracted.
            mouseLocation.Offset(-offset.Width, -_draginfo.Offset.Height);
            // Only negative coordinates are refused. There is no upper limit because the panel
            // grows to fit its content.
            if (mouseLocation.X < 0 || mouseLocation.Y < 0)
            {
                return false;
            }

            if (DragObjectOverlappsWithOtherElement(args))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The same two rules as for templates apply when moving one existing element. Overlapping
        /// its own old place is excluded inside the overlap test.
        /// </summary>
        private bool IsDropAllowedForGraphicalElement(DragEventArgs args)
        {
            // position....
            Point mouseLocation = PointToClient(new Point(args.X, args.Y));
            Size offset = _draginfo.Offset;
            mouseLocation.Offset(-offset.Width, -_draginfo.Offset.Height);
            if (mouseLocation.X < 0 || mouseLocation.Y < 0)
            {
                return false;
            }

            if (DragObjectOverlappsWithOtherElement(args))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds the rectangle the dragged object would take at its snapped position and tests it
        /// against every element's BoundingForbiddenToOverlap. A dragged GraphicalElement uses its
        /// real size. Anything else, such as a template, uses twice the offset, which equals the
        /// preview size because StartTemplateDragDrop sets the offset to half of it.
        /// </summary>
        protected bool DragObjectOverlappsWithOtherElement(DragEventArgs args)
        {
            Point mouseLocation = PointToClient(new Point(args.X, args.Y));
            Size offset = _draginfo.Offset;
            mouseLocation.Offset(-offset.Width, -_draginfo.Offset.Height);
            // Snapping before the test means the check applies to where the object will really
            // land, not to the raw cursor position.
            Point location = AdjustPositionAccordingToRaster(mouseLocation);
            Rectangle newBoundingRect = new Rectangle(0, 0, 0, 0);
            // elementId stays ulong.MaxValue unless a GraphicalElement is dragged. Only an element
            // whose id equals elementId is skipped in the loop.
            ulong elementId = ulong.MaxValue;
            if (_draginfo.DragObject is ApplicationController.GraphicalElement)
            {
                ApplicationController.GraphicalElement dragElement = (ApplicationController.GraphicalElement)_draginfo.DragObject;
                newBoundingRect = new Rectangle(location, dragElement.BoundingRect.Size);
                elementId = dragElement.LogicElement.GetId();
            }
            else
            {
                // The area is centred on the cursor, because template previews are grabbed at
                // their centre.
                newBoundingRect = new Rectangle(location, new Size(_draginfo.Offset.Width * 2, _draginfo.Offset.Height * 2));
            }

            foreach (ApplicationController.GraphicalElement graphElement in this.GraphicLayoutController.GraphicElements)
            {
                // don't check with my self
                if (graphElement.LogicElement.GetId() != elementId)
                {
                    // The first hit ends the search. The other element's
                    // BoundingForbiddenToOverlap is used, not its drawn bounds.
                    if (graphElement.BoundingForbiddenToOverlap.IntersectsWith(newBoundingRect))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// For a group only the left and top edge are checked. The offset is the press point
        /// relative to the group's bounding rectangle, so the group's combined top-left must stay
        /// at or above 0. There is no overlap test.
        /// </summary>
        private bool IsDropAllowedForMultipleGraphicalElements(DragEventArgs args)
        {
            // position....
            Point mouseLocation = PointToClient(new Point(args.X, args.Y));
            Size offset = _draginfo.Offset;
            mouseLocation.Offset(-offset.Width, -_draginfo.Offset.Height);
            if (mouseLocation.X < 0 || mouseLocation.Y < 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// An InPoint may be dropped only on an OutPoint whose link command validates. The command
        /// is created and validated but not executed. If validation fails, the reason goes to
        /// UserRelevantInformation, and because DragOver fires repeatedly, the reason may be
        /// reported many times during one hover.
        /// </summary>
        private bool IsDropAllowedForInPoint(DragEventArgs args)
        {
            Point point = new Point(args.X, args.Y);
            point = this.PointToClient(point);
            // Over anything else the answer is false without validation, so nothing is reported.
            if (_controller.IsPointInsideOutPoint(point))
            {
                String[] formats = args.Data.GetFormats();
                LSGLLogicInterfaces.IInPoint inPoint = (LSGLLogicInterfaces.IInPoint)args.Data.GetData(formats[0]);
                LSGLLogicInterfaces.IOutPoint outPoint = _controller.GetOutPointFromPoint(point);

                // The command takes the OutPoint first and the InPoint second, whichever of them
                // was dragged.
                LSGLLogicInterfaces.IAddLinkComand command = LSGLLogicInterfaces.LogicRegistry.LogicComandFactory.CreateAddLinkComand(outPoint, inPoint);
                LSGLLogicInterfaces.ComandResult result = command.Validate();
                if (result.Result == LSGLLogicInterfaces.ComandResult.ResultEnum.Ok)
                {
                    return true;
                }
                else
                {
                    // Only failures are reported. An Ok result returns silently.
                    ApplicationController.UserInformation.UserRelevantInformation.Instance.MakeKnown(result.Description);
                }
            }
            return false;
        }

        /// <summary>
        /// The mirror of IsDropAllowedForInPoint: an OutPoint may be dropped only on an InPoint
        /// that accepts the link.
        /// </summary>
        private bool IsDropAllowedForOutPoint(DragEventArgs args)
        {
            Point point = new Point(args.X, args.Y);
            point = this.PointToClient(point);
            if (_controller.IsPointInsideInPoint(point))
            {
                String[] formats = args.Data.GetFormats();
                LSGLLogicInterfaces.IOutPoint outPoint = (LSGLLogicInterfaces.IOutPoint)args.Data.GetData(formats[0]);
                LSGLLogicInterfaces.IInPoint inPoint = _controller.GetInPointFromPoint(point);

                LSGLLogicInterfaces.IAddLinkComand command = LSGLLogicInterfaces.LogicRegistry.LogicComandFactory.CreateAddLinkComand(outPoint, inPoint);
                LSGLLogicInterfaces.ComandResult result = command.Validate();
                if (result.Result == LSGLLogicInterfaces.ComandResult.ResultEnum.Ok)
                {
                    return true;
                }
                else
                {
                    ApplicationController.UserInformation.UserRelevantInformation.Instance.MakeKnown(result.Description);
                }
            }
            return false;
        }

        /// <summary>
        /// Sets the effect for the cursor: Copy for templates, Move for single elements and points,
        /// All for groups, and None whenever the matching check fails or the type is unknown.
        /// Unknown types are only logged here, while OnDragDrop throws for them.
        /// </summary>
        private void OnDragOver(object sender, DragEventArgs e)
        {
            DragDropEffects effect = DragDropEffects.None;
            DragInfo.DragItemType type = GetDraggedItemType(e.Data);
            switch (type)
            {
                case DragInfo.DragItemType.ElementTemplate:
                    if (IsDropAllowedForElementTemplate(e))
                    {
                        effect = DragDropEffects.Copy;
                    }
                    break;
                case DragInfo.DragItemType.GraphicalElement:
                    if (IsDropAllowedForGraphicalElement(e))
                    {
                        effect = DragDropEffects.Move;
                    }
                    break;
                case DragInfo.DragItemType.InPoint:
                    if (IsDropAllowedForInPoint(e))
                    {
                        effect = DragDropEffects.Move;
                    }
                    break;
                case DragInfo.DragItemType.OutPoint:
                    if (IsDropAllowedForOutPoint(e))
                    {
                        effect = DragDropEffects.Move;
                    }
                    break;
                case DragInfo.DragItemType.MultipleElements:
                    if (IsDropAllowedForMultipleGraphicalElements(e))
                    {
                        // Groups report All, the same effect their DoDragDrop in OnMouseMove
                        // allows.
                        effect = DragDropEffects.All;
                    }
                    break;
                default:
                    {
                        // No exception is thrown, because this runs for every mouse movement over
                        // the panel.
                        LoggingFramework.LogService.Log.LogError("unknown dragged item type found");
                        break;
                    }
            }  // end switch
            e.Effect = effect;
        }
        /// <summary>
        /// Wir gerufen um einen Drag and Drop Vorgang für eine IElementTemplate Instanz zu starten
        /// </summary>
        public void StartTemplateDragDrop(LSGLLogicInterfaces.IElementTemplate template, DragDropEffects allowedEffect)
        {
            // Starts a blocking drag of a template from outside the canvas, for example from a
            // template list. Worksheet templates get their own preview renderer.
            Bitmap previewImage = null;

            // The template id decides which renderer draws the preview. Only worksheets use
            // GraphicalElementWorksheet.
            if (LogicTimeDefinitions.TemplateDefinitions.GetElementTypeFromTemplateId(template.GetId()) == LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeWorksheet)
            {
                previewImage = ApplicationController.GraphicalElementWorksheet.CreateDragImageForElementTemplate(template, _controller.Font, Point.Empty);
            }
            else
            {
                previewImage = ApplicationController.GraphicalElement.CreateDragImageForElementTemplate(template, _controller.Font, Point.Empty);
            }
            // The grab offset is half the preview, so the cursor holds the preview at its centre.
            // DropElementTemplate and the overlap test both depend on this.
            _draginfo.Initialize(Point.Empty, MouseButtons.Left, template, previewImage, new Size(previewImage.Width / 2, previewImage.Height / 2));
            _dragImage.StartDrag(previewImage, Color.Aqua, new Point(previewImage.Size.Width / 2, previewImage.Size.Height / 2));

            // DoDragDrop returns only when the drag ends by a drop, a cancel, or Escape through
            // OnQueryContinueDrag.
            DoDragDrop(template, allowedEffect);

            // With Control held the preview stays up for placement mode. EditPanel_KeyUp or a
            // later mouse move without Control ends it.
            if (ModifierKeys != Keys.Control)
            {
                _dragImage.EndDrag();
            }
        }

        /// <summary>
        /// Raised on the drag source, so the preview follows the cursor only for drags started by
        /// this panel.
        /// </summary>
        private void OnGiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            _dragImage.DragMove();
        }

        /// <summary>
        /// Escape cancels the drag. All other cases keep the default action, so releasing the
        /// button drops.
        /// </summary>
        private void OnQueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            if (e.EscapePressed)
            {
                e.Action = DragAction.Cancel;
            }
        }

        /// <summary>
        /// Returns the integer centre: (10,20,30,41) gives (25,40), because 30/2 + 10 = 25 and 41/2
        /// + 20 = 40.
        /// </summary>
        private static System.Drawing.Point GetCenteredPointOfRect(Rectangle rect)
        {
            int horizontalPosition = rect.Width / 2 + rect.Left;
            int verticalPosition = rect.Height / 2 + rect.Top;
            return new System.Drawing.Point(horizontalPosition, verticalPosition);
        }

        /// <summary>
        /// EventHandling für das Event MouseMove
        /// </summary>
        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            // During a rubber-band selection the handler does all mouse tracking, so nothing
            // happens here.
            if (!IsDraggingForMultipleSelection())
            {
                // With the left button down, DragDetect blocks and tracks the mouse. It returns
                // true once the pointer leaves the system drag rectangle and false when the button
                // is released first.
                if ((Control.MouseButtons & MouseButtons.Left) != 0)
                {
                    System.Drawing.Point point = new System.Drawing.Point(e.X, e.Y);
                    // DragDetect expects screen coordinates, while point is in client coordinates.
                    if (DragDetect(Handle, PointToScreen(point)))
                    {
                        // A press on empty space starts a rubber-band selection instead of a drag.
                        // The parent is cast to ScrollView, so this panel must be placed inside
                        // one.
                        if (!IsPointOnAnyGraphicalObject(point))
                        {
                            _multiSelectDragHandler = new MultipleSelectDragHandler((ScrollView)Parent, point);
                            _multiSelectDragHandler.MultipleSelection += new MultipleSelectDragHandler.MultipleSelectionHandler(this.OnMultipleSelectionFinished);
                            return;
                        }

                        // Fills _draginfo from what lies under the press point, and may change the
                        // selection.
                        InitializeDragObjectFromPoint(point, e.Button);

                        // The preview's hot spot is the centre of the image, whichever point was
                        // pressed.
                        if (_draginfo.HasDragImage())
                        {
                            System.Drawing.Size size = _draginfo.DragImage.Size;
                            System.Drawing.Point offsetPoint = new System.Drawing.Point(size.Width / 2, _draginfo.DragImage.Size.Height / 2);
                            _dragImage.StartDrag(_draginfo.DragImage, Color.Aqua, offsetPoint);
                        }

                        // A link under the cursor leaves DragObject null, so pressing on a link
                        // starts no drag. InPoints and OutPoints have no image but are still
                        // dragged.
                        if (_draginfo.DragObject != null)
                        {
                            DoDragDrop(_draginfo.DragObject, DragDropEffects.All);
                        }
                        // This also runs after a Control drop, so a drag started here never leaves
                        // placement mode active.
                        _dragImage.EndDrag();
                    }
                }
                else
                {
                    // Without a button pressed, a preview still up means placement mode. Releasing
                    // Control ends it. With Control held the cursor shows whether the template
                    // could be placed here.
                    if (_dragImage.IsDragging)
                    {
                        // Exactly Control keeps the mode. Any other modifier state ends it.
                        if (ModifierKeys != Keys.Control)
                        {
                            _dragImage.EndDrag();
                            Cursor.Current = Cursors.Arrow;
                            _draginfo.ResetContent();
                        }
                        else
                        {
                            // Cursor.Position is in screen coordinates, which is what the drop
                            // check expects in X and Y.
                            System.Drawing.Point mousePosition = System.Windows.Forms.Cursor.Position;
                            // The data object is null. IsDropAllowedForElementTemplate only reads
                            // X and Y from it.
                            DragEventArgs args = new DragEventArgs(null, (int)Control.ModifierKeys, mousePosition.X, mousePosition.Y, DragDropEffects.All, DragDropEffects.Copy);
                            if (IsDropAllowedForElementTemplate(args))
                            {
                                Cursor.Current = Cursors.Arrow;
                            }
                            else
                            {
                                Cursor.Current = Cursors.No;
                            }
                            _dragImage.DragMove();
                        }
                    }
                    else
                    {
                        // Without a drag and without a button, hovering shows tooltips.
                        ShowTooltipIfRequiered(new System.Drawing.Point(e.X, e.Y));
                    }
                }
            }
        }

        /// <summary>
        /// Elements, InPoints, OutPoints and links all count. Only empty canvas returns false and
        /// so starts a rubber band.
        /// </summary>
        private bool IsPointOnAnyGraphicalObject(System.Drawing.Point point)
        {
            if (_controller.IsPointInsideElement(point)
                || _controller.IsPointInsideInPoint(point)
                || _controller.IsPointInsideOutPoint(point)
                || _controller.IsPointOnLink(point))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Compares object references with the controller's current selection list.
        /// </summary>
        private bool IsElementUnderPointAlreadySelected(System.Drawing.Point point)
        {
            ApplicationController.GraphicalElement element = _controller.GetElementFromPoint(point);
            if (element != null)
            {
                System.Collections.ArrayList list = _controller.GetSelectedElements();
                foreach (ApplicationController.GraphicalElement iterator in list)
                {
                    // Reference equality is enough because the controller returns the same
                    // GraphicalElement objects it stores.
                    if (iterator == element)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Chooses what a left-button drag carries. Several selected elements travel as an
        /// ArrayList with a combined image, a single element travels with its own image, and
        /// InPoints and OutPoints travel without an image.
        /// </summary>
        private void InitializeDragObjectFromPoint(System.Drawing.Point point, MouseButtons button)
        {
            // Reset first: a press on nothing draggable leaves DragObject null and the offset at
            // zero.
            _draginfo.Initialize(new System.Drawing.Point(0), button, null, null, new Size(0, 0));

            if (_controller.IsPointInsideElement(point))
            {
                // Pressing an element that is not selected selects it alone, with the same false
                // flag a plain click uses in OnMouseUp. Pressing inside an existing
                // multi-selection keeps the selection.
                if (!IsElementUnderPointAlreadySelected(point))
                {
                    _controller.SelectElement(_controller.GetElementFromPoint(point), false);
                }

                // The count is read after any selection change above, so it decides between
                // dragging the group and dragging one element.
                if (_controller.GetSelectedElementsCount() > 1)
                {
                    System.Collections.ArrayList listElements = _controller.GetSelectedElements();
                    Rectangle boundingRect = _controller.GetBoundingRectOfElements(listElements);
                    // The offset is the press point relative to the group's top-left. A group at
                    // (50,40) pressed at (120,90) gives (70,50).
                    Point startingPoint = new Point(point.X - boundingRect.Left, point.Y - boundingRect.Top);
                    Bitmap image = _controller.CreateDragImageForElements(listElements, startingPoint);
                    _draginfo.Initialize(point, button, listElements, image, new Size(startingPoint.X, startingPoint.Y));
                }
                else
                {
                    ApplicationController.GraphicalElement element = _controller.GetElementFromPoint(point);
                    // The offset is relative to the element's position. Pressing at (130,70) on an
                    // element at (100,50) gives (30,20), which DropGraphicalElement subtracts
                    // again.
                    System.Drawing.Point p = new System.Drawing.Point(point.X - element.Position.X, point.Y - element.Position.Y);
                    _draginfo.Initialize(point, button, element, _controller.CreateDragImageForElement(element, p), new Size(p.X, p.Y));
                }
            }
            else
            {
                // Points are linked where the cursor is released, so they need no offset.
                if (_controller.IsPointInsideInPoint(point))
                {
                    LSGLLogicInterfaces.IInPoint dragObject = _controller.GetInPointFromPoint(point);
                    _draginfo.Initialize(point, button, dragObject, null, Size.Empty);
                }
                else
                {
                    if (_controller.IsPointInsideOutPoint(point))
                    {
                        LSGLLogicInterfaces.IOutPoint dragObject = _controller.GetOutPointFromPoint(point);
                        _draginfo.Initialize(point, button, dragObject, null, Size.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// A press during placement mode hides the preview so no stale copy is left on screen.
        /// </summary>
        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            if(_draginfo.IsDragging)
            {
                // this hides the empty image that would remain behind.
                _dragImage.HideImage();
            }
        }

        /// <summary>
        /// The order matters: Cleanup, then Dispose, then null, so IsDraggingForMultipleSelection
        /// returns false right afterwards.
        /// </summary>
        private void DisposeMultiSelectionHandler()
        {
            if (_multiSelectDragHandler != null)
            {
                _multiSelectDragHandler.Cleanup();
                _multiSelectDragHandler.Dispose();
                _multiSelectDragHandler = null;
            }
        }

        /// <summary>
        /// The first match wins, in this order: InPoint, OutPoint, element sensitivity area. Over
        /// links and empty space no tooltip is shown.
        /// </summary>
        private void ShowTooltipIfRequiered(System.Drawing.Point point)
        {
            if (_controller.IsPointInsideInPoint(point))
            {
                LSGLLogicInterfaces.IInPoint inPoint = _controller.GetInPointFromPoint(point);
                ShowToolTipFor(point, inPoint);
                return;
            }
            if (_controller.IsPointInsideOutPoint(point))
            {
                LSGLLogicInterfaces.IOutPoint outPpoint = _controller.GetOutPointFromPoint(point);
                ShowToolTipFor(point, outPpoint);
                return;
            }
            if (_controller.IsPointInsideSensitivityRectOfElement(point))
            {
                ApplicationController.GraphicalElement element = _controller.GetElementFromPoint(point);
                ShowToolTipFor(point, element);
            }
        }
        /// <summary>
        /// Uses the current cursor position, not event data. An element opens its parameter dialog,
        /// and an InPoint or OutPoint is inverted.
        /// </summary>
        private void OnDoubleClick(object sender, System.EventArgs e)
        {
            if (!Focused)
            {
                Focus();
            }
            // Cursor.Position is in screen coordinates and is converted once for both checks.
            Point mouseLocation = PointToClient(Cursor.Position);
            if (_controller.IsPointInsideElement(mouseLocation))
            {
                StartParameterDialogForElementAtCursorPosition();
            }
            else if (_controller.IsPointInsideInPoint(mouseLocation) || _controller.IsPointInsideOutPoint(mouseLocation))
            {
                NegateInOutPointAtCursorPosition();
            }
        }

        /// <summary>
        /// Checks the cursor position again. InPoints take precedence over OutPoints, and if
        /// neither is still there nothing happens.
        /// </summary>
        private void NegateInOutPointAtCursorPosition()
        {
            Point mouseLocation = PointToClient(Cursor.Position);
            LSGLLogicInterfaces.IElementPoint elementPoint = null;
            if (_controller.IsPointInsideInPoint(mouseLocation))
            {
                elementPoint = _controller.GetInPointFromPoint(mouseLocation);
            }
            else if (_controller.IsPointInsideOutPoint(mouseLocation))
            {
                elementPoint = _controller.GetOutPointFromPoint(mouseLocation);
            }
            if (elementPoint != null)
            {
                _controller.UserInitiatedInvertPoint(elementPoint);
            }
        }

        /// <summary>
        /// Maps the element's type to a text fragment, finds a registered editor whose ToString
        /// contains it, and opens that editor at the cursor. Types not listed in the switch, or
        /// without a matching editor, open nothing. Exceptions are logged and rethrown, and the
        /// cursor always ends as Arrow.
        /// </summary>
        private void StartParameterDialogForElementAtCursorPosition()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                System.Drawing.Point mouseLocation = PointToClient(Cursor.Position);
                if (_controller.IsPointInsideElement(mouseLocation))
                {
                    ApplicationController.IParameterEditor parameterEditor = null;
                    LSGLLogicInterfaces.IElement element = _controller.GetElementFromPoint(mouseLocation).LogicElement;
                    // The type comes from the template id, not from the element object itself.
                    switch (LogicTimeDefinitions.TemplateDefinitions.GetElementTypeFromTemplateId(element.TemplateId))
                    {
                        case LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeGatter:
                            {
                                parameterEditor = QueryForParameterEditorByToString(element.TemplateId, "LogicElementParameterEditor");
                                break;
                            }
                        case LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeGate:
                            {
                                parameterEditor = QueryForParameterEditorByToString(element.TemplateId, "GateParameterEditor");
                                break;
                            }
                        case LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeInput:
                        case LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeOutput:
                            {
                                parameterEditor = QueryForParameterEditorByToString(element.TemplateId, "CommunicationObjectEditor");
                                break;
                            }
                        case LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeStaircaseLight:
                            {
                                parameterEditor = QueryForParameterEditorByToString(element.TemplateId, "StaircaseLightParameterEditor");
                                break;
                            }
                        case LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeTimer:
                            {
                                parameterEditor = QueryForParameterEditorByToString(element.TemplateId, "TimerParameterEditor");
                                break;
                            }
                        case LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeWorksheet:
                            {
                                parameterEditor = QueryForParameterEditorByToString(element.TemplateId, "WorksheetParameterEditor");
                                break;
                            }
                        case LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeValueComparer:
                            {
                                parameterEditor = QueryForParameterEditorByToString(element.TemplateId, "ValueComparerEditor");
                                break;
                            }
                        case LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeBidirectionalGate:
                            {
                                parameterEditor = QueryForParameterEditorByToString(element.TemplateId, "BidirectionalGateEditor");
                                break;
                            }
                    }
                    // A null editor, from an unknown type or no match, is skipped without any
                    // message.
                    if (parameterEditor != null)
                    {
                        _controller.ShowParameterEditor(parameterEditor, mouseLocation, element);
                    }
                }
            }
            catch (Exception ex)
            {
                LSGLLogicInterfaces.LogicRegistry.Logger.LogException(ex);
                throw;
            }
            finally
            {
                Cursor.Current = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Returns the first editor registered for the template whose ToString contains the
        /// fragment at an index above 0, as in a namespace-qualified type name. A ToString that
        /// starts with the fragment gives index 0 and does not match. Without a match the result is
        /// null.
        /// </summary>
        private ApplicationController.IParameterEditor QueryForParameterEditorByToString(Guid idOfElementTemplate, string substringOfToString)
        {
            foreach (ApplicationController.IParameterEditor iterator in ApplicationController.ParameterEditorRegistry.GetFor(idOfElementTemplate))
            {
                // The registry order decides which editor is returned when several match.
                if (iterator.ToString().IndexOf(substringOfToString) > 0)
                {
                    return iterator;
                }
            }
            return null;
        }

        /// <summary>
        /// The tooltip area is a PointSize square centred on the cursor, in screen coordinates. The
        /// text comes from TemplateToTooltipMapper.
        /// </summary>
        private void ShowToolTipFor(System.Drawing.Point mouseLocationInClientCordinates, LSGLLogicInterfaces.IPoint elementPoint)
        {
            System.Drawing.Point pos = this.PointToScreen(mouseLocationInClientCordinates);
            System.Drawing.Size inOutPointSize = ApplicationController.GraphicalElement.PointSize;
            // The offset is half the point size, so the square's centre lies on the cursor.
            pos.Offset(-inOutPointSize.Width / 2, -ApplicationController.GraphicalElement.PointSize.Height / 2);
            Rectangle toolTipArea = new Rectangle(pos, ApplicationController.GraphicalElement.PointSize);
            ShowToolTip(TemplateToTooltipMapper.GetMapper().GetTextForPoint(elementPoint), toolTipArea);
        }

        /// <summary>
        /// Shows the element's name over its sensitivity rectangle, converted to screen
        /// coordinates. The tooltip then closes when the pointer leaves that area.
        /// </summary>
        private void ShowToolTipFor(System.Drawing.Point mouseLocationInClientCordinates, ApplicationController.GraphicalElement element)
        {
            string data = element.LogicElement.GetName();
            System.Drawing.Point pos = this.PointToScreen(element.SensitivityRect.Location);
            Rectangle toolTipArea = new Rectangle(pos, element.SensitivityRect.Size);
            ShowToolTip(data, toolTipArea);
        }

        /// <summary>
        /// Shows one tooltip at a time; it closes itself once the pointer leaves its area.
        /// </summary>
        private void ShowToolTip(string text, Rectangle toolTipAreaInScreenCoordinates)
        {
            // While a tooltip is still alive the request is ignored, even if it would show
            // different text.
            if (_toolTip == null || _toolTip.Disposed)
            {
                _toolTip = new SimpleToolTip.ToolTip(text, this, toolTipAreaInScreenCoordinates);
            }
        }

        /// <summary>
        /// Adds one menu item for each distinct editor description. Later editors with a
        /// description already used are skipped. All items share OnContextMenuEditParameters, which
        /// finds the editor again from the item's text.
        /// </summary>
        private void AddParameterEditorsToContextMenu(LSGLLogicInterfaces.IElement element)
        {
            System.Collections.ArrayList displayedMenuEntries = new System.Collections.ArrayList();
            foreach (ApplicationController.IParameterEditor parameterEditor in ApplicationController.ParameterEditorRegistry.GetFor(element.TemplateId))
            {
                // Descriptions are compared as strings, so two editors with equal text show up as
                // one item.
                if (!displayedMenuEntries.Contains(parameterEditor.Description))
                {
                    displayedMenuEntries.Add(parameterEditor.Description);
                    MenuItem menuItem = new MenuItem(parameterEditor.Description, new EventHandler(OnContextMenuEditParameters));

                    // GroupAddress anpassen, ins Editor, Wenn der Editor LinkToGroupaddress-Editor ist und der GA voll ist:
                    if (ShouldBeDisabledInContextMenu(parameterEditor, element))
                    {
                        // A disabled item stays visible but cannot be chosen.
                        menuItem.Enabled = false;
                    }

                    this.contextMenuElement.MenuItems.Add(menuItem);
                }
            }
        }

        /// <summary>
        /// Only the group-address link editor is ever disabled, and only while
        /// MelriVel.GroupAddress.CanAddMoreAssociations is false. The fragment must appear after
        /// index 0, as in QueryForParameterEditorByToString.
        /// </summary>
        private bool ShouldBeDisabledInContextMenu(ApplicationController.IParameterEditor editor, LSGLLogicInterfaces.IElement element)
        {
            if (editor.ToString().IndexOf("LinkToGroupAddressEditor") > 0
                    && !(MelriVel.GroupAddress.CanAddMoreAssociations)) 
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Opens every editor of the menu's element whose Description equals the clicked item's
        /// text. Focus is restored in every case, and exceptions are logged and rethrown.
        /// </summary>
        private void OnContextMenuEditParameters(object sender, EventArgs e)
        {
            try
            {
                if (_contextMenuInfo != null && _contextMenuInfo.MenuType == EditPanel.ContextMenuInfo.MenuTypes.MenuTypeElement)
                {
                    foreach (ApplicationController.IParameterEditor parameterEditor in ApplicationController.ParameterEditorRegistry.GetFor(_contextMenuInfo.Element.TemplateId))
                    {
                        // The item text is the only link back to the editor. Renaming a
                        // description changes which editor the item opens.
                        if (parameterEditor.Description == ((MenuItem)sender).Text)
                        {
                            // Elements with the s_templateIdExternalIn template choose among the
                            // three VallaVel editors by what the element is connected to.
                            if (_contextMenuInfo.Element.TemplateId == LogicTimeDefinitions.TemplateDefinitions.s_templateIdExternalIn)
                            {
                                // InOutput opens when linked to a staircase light. Output opens
                                // when linked to a bidirectional gate. Input opens only when
                                // linked to neither.
                                if (parameterEditor is VallaVel.InOutputParameterEditor
                                    || parameterEditor is VallaVel.InputParameterEditor
                                    || parameterEditor is VallaVel.OutputParameterEditor)
                                {
                                    if (MelriVel.CommunicationObjectController.IsInLinkedToStaircaselight(_contextMenuInfo.Element) && parameterEditor is VallaVel.InOutputParameterEditor)
                                    {
                                        _controller.ShowParameterEditor(parameterEditor, this.PointToClient(Cursor.Position), _contextMenuInfo.Element);                                       
                                    }
                                    if (MelriVel.CommunicationObjectController.IsInOutLinkedToBidirectionalGate(_contextMenuInfo.Element) && parameterEditor is VallaVel.OutputParameterEditor)
                                    {
                                        _controller.ShowParameterEditor(parameterEditor, this.PointToClient(Cursor.Position), _contextMenuInfo.Element);                                        
                                    }
                                    if (!(MelriVel.CommunicationObjectController.IsInLinkedToStaircaselight(_contextMenuInfo.Element)
                                      || MelriVel.CommunicationObjectController.IsInOutLinkedToBidirectionalGate(_contextMenuInfo.Element))
                                     && parameterEditor is VallaVel.InputParameterEditor)
                                    {
                                        _controller.ShowParameterEditor(parameterEditor, this.PointToClient(Cursor.Position), _contextMenuInfo.Element);                                        
                                    }
                                    // continue skips the general call below, so an editor of these
                                    // three types opens only through the rules above.
                                    continue;
                                }                                
                            }
                            // Every other matching editor opens at the cursor position in client
                            // coordinates.
                            _controller.ShowParameterEditor(parameterEditor, this.PointToClient(Cursor.Position), _contextMenuInfo.Element);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LSGLLogicInterfaces.LogicRegistry.Logger.LogException(ex);
                throw;
            }
            finally
            {
                // Runs after success and after exceptions, so keyboard focus returns to the panel
                // if it had it.
                if (_activeBeforeContextMenu != null)
                {
                    _activeBeforeContextMenu.Focus();
                }
            }
        }

        /// <summary>
        /// Rebuilds the menu on each opening. Over an element or link it remembers the target,
        /// selects it if needed, and adds editor items and a Delete item. Copy, Paste and
        /// GotoWorksheet are always added, so empty space shows only those three.
        /// </summary>
        private void contextMenuElement_Popup(object sender, System.EventArgs e)
        {
            // Focus is recorded before the menu takes it, so the handlers know whether to return
            // it.
            _activeBeforeContextMenu = (this.Focused ? this : null);
            // Clearing first prevents items from earlier openings from building up.
            contextMenuElement.MenuItems.Clear();
            System.Drawing.Point mouseLocation = PointToClient(Cursor.Position);
            if (_controller.IsPointInsideElement(mouseLocation))
            {
                ApplicationController.GraphicalElement element = _controller.GetElementFromPoint(mouseLocation);
                _contextMenuInfo = new ContextMenuInfo(element.LogicElement, mouseLocation);
                // Right-clicking an object that is not selected selects it, so the delete choice
                // below refers to what is highlighted.
                if (!element.Selected)
                {
                    _controller.SelectElement(element, false);
                }
                // Links count too. An already selected element together with one selected link
                // gives 2, and only the bulk Delete appears, with no editor items.
                int count = _controller.GetSelectedElementsCount() + _controller.GetSelectedLinksCount();
                // bei mehr als einem selektierten Objekten sind nur allg. EditParameter moeglich.
                if (count == 1)
                {
                    AddParameterEditorsToContextMenu(element.LogicElement);
                }
                // More than one selected object leads to DeleteSelectedItems. One object leads to
                // the element-specific confirmation.
                if (count > 1)
                {
                    contextMenuElement.MenuItems.Add(new MenuItem(_resources.GetString("contextMenu.Delete"), new EventHandler(this.OnContextMenuDelete)));
                }
                else
                {
                    contextMenuElement.MenuItems.Add(new MenuItem(_resources.GetString("contextMenu.Delete"), new EventHandler(this.OnContextMenuDeleteElement)));
                }
            }
            else if (_controller.IsPointOnLink(mouseLocation))
            {
                // Links get only a Delete item, never parameter editors.
                ApplicationController.GraphicalLink link = _controller.GetLinkFromPoint(mouseLocation);
                _contextMenuInfo = new ContextMenuInfo(link.LogicLink, mouseLocation);
                if (!link.Selected)
                {
                    _controller.SelectLink(link, false);
                }
                int count = _controller.GetSelectedElementsCount() + _controller.GetSelectedLinksCount();
                if (count > 1)
                {
                    contextMenuElement.MenuItems.Add(new MenuItem(_resources.GetString("contextMenu.Delete"), new EventHandler(this.OnContextMenuDelete)));
                }
                else
                {
                    contextMenuElement.MenuItems.Add(new MenuItem(_resources.GetString("contextMenu.Delete"), new EventHandler(this.OnContextMenuDeleteLink)));
                }
            }

            // Copy and Paste are enabled according to the controller's current state, checked at
            // each opening.
            MenuItem copy = new MenuItem(_resources.GetString("contextMenu.Copy"), new EventHandler(this.OnContextMenuCopy));
            copy.Enabled = CanCopyElements();
            contextMenuElement.MenuItems.Add(copy);

            MenuItem paste = new MenuItem(_resources.GetString("contextMenu.Paste"), new EventHandler(this.OnContextMenuPaste));
            paste.Enabled = CanPasteElements();
            contextMenuElement.MenuItems.Add(paste);

            // GotoWorksheet is always present, whatever lies under the cursor.
            contextMenuElement.MenuItems.Add(new MenuItem(_resources.GetString("contextMenu.GotoWorksheet"), new EventHandler(this.OnContextMenuGotoWorksheet)));
        }
        #endregion

        #region Adjustment of scrollview

        /// <summary>
        /// Scrolls the parent so the element's top-left comes into view when the element is not
        /// fully visible. Nothing moves when it is already visible.
        /// </summary>
        private void EnsureElementVisible(ApplicationController.GraphicalElement element)
        {
            Panel scrollView = (Panel)this.Parent;
            Rectangle elementRect = new Rectangle(element.Position, element.Size);
            // The AutoScrollPosition getter returns negative values, so they are negated to get
            // the visible area's top-left in panel coordinates.
            Rectangle visibleArea = new Rectangle(new Point(-scrollView.AutoScrollPosition.X, -scrollView.AutoScrollPosition.Y), scrollView.Size);
            // Fully contained means no scrolling. Being partly hidden is enough to scroll.
            if (!visibleArea.Contains(elementRect))
            {
                scrollView.AutoScrollPosition = element.Position;
            }
        }

        /// <summary>
        /// Builds a rectangle from the link's route points and scrolls to its top-left when it is
        /// not fully visible. The route must contain at least one point, because Route[0] is read.
        /// </summary>
        private void EnsureLinkVisible(ApplicationController.GraphicalLink link)
        {
            Panel scrollView = (Panel)this.Parent;
            Rectangle visibleArea = new Rectangle(new Point(-scrollView.AutoScrollPosition.X, -scrollView.AutoScrollPosition.Y), scrollView.Size);
            // start begins at the first point and moves to the smallest X and Y seen. size grows
            // with the largest distance of a point from the current start.
            Point start = (Point)link.Route[0];
            Size size = new Size(0, 0);
            foreach (Point i in link.Route)
            {
                if (System.Math.Abs(i.X - start.X) > size.Width)
                {
                    size.Width = System.Math.Abs(i.X - start.X);
                }
                if (System.Math.Abs(i.Y - start.Y) > size.Height)
                {
                    size.Height = System.Math.Abs(i.Y - start.Y);
                }
                if (i.X < start.X)
                {
                    start.X = i.X;
                }
                if (i.Y < start.Y)
                {
                    start.Y = i.Y;
                }
            }
            Rectangle linkArea = new Rectangle(start, size);
            // The setter takes positive coordinates, unlike the getter used above.
            if (!visibleArea.Contains(linkArea))
            {
                scrollView.AutoScrollPosition = start;
            }
        }
        #endregion
        /// <summary>
        /// Every controller invalidation repaints the whole panel, not only the changed area.
        /// </summary>
        private void OnControllerInvalidated(object sender, System.EventArgs args)
        {
            Invalidate();
        }

        /// <summary>
        /// In placement mode, a click with Control held places another copy of the armed template
        /// at the cursor if the spot is allowed. Any other click ends placement mode and hides the
        /// preview.
        /// </summary>
        private void OnClick(object sender, System.EventArgs e)
        {
            if (!Focused)
            {
                Focus();
            }
            // Exactly Control is required, and the armed object must be a template. Armed groups
            // or elements do not count.
            if ((ModifierKeys == Keys.Control 
                    && _draginfo.DragObject is LSGLLogicInterfaces.IElementTemplate))
            {
                System.Drawing.Point mousePosition = System.Windows.Forms.Cursor.Position;
                // Built from screen coordinates like a real drop, so DropElementTemplate subtracts
                // the same offset and the copy lands where the preview is.
                DragEventArgs args = new DragEventArgs(null, (int)Control.ModifierKeys, mousePosition.X, mousePosition.Y, DragDropEffects.All, DragDropEffects.Copy);
                if (IsDropAllowedForElementTemplate(args))
                {
                    _dragImage.HideImage();
                    // The preview is hidden around the drop and Update, then shown again, so it is
                    // not painted into the canvas.
                    DropElementTemplate((LSGLLogicInterfaces.IElementTemplate)_draginfo.DragObject, args);
                    ResizeToFitAllElementsVisible();
                    this.Update();
                    _dragImage.ShowImage();
                }
            }
            else
            {
                // A plain click disarms the template, so the next click selects normally.
                _draginfo.ResetContent();
                _dragImage.HideImage();
            }
        }
        #region ClipBoard

        /// <summary>
        /// Copy and paste are passed straight to the controller. The context menu uses the Can…
        /// methods to enable its items.
        /// </summary>
        public bool CanCopyElements()
        {
            return _controller.CanCopyElements();
        }

        public void CopyElements()
        {
            _controller.CopyElements();
        }

        public bool CanPasteElements()
        {
            return _controller.CanPasteElements();
        }

        /// <summary>
        /// The controller may return pasted elements and an exception at the same time. The
        /// elements are processed first and the message is shown afterwards.
        /// </summary>
        public void PasteElements()
        {
            Exception exception = null;
            // A null collection means nothing was pasted. Neither a resize nor scrolling happens
            // then.
            System.Collections.ICollection collection = _controller.PasteElements(out exception);
            if (collection != null)
            {
                ResizeToFitAllElementsVisible();
                // Each pasted element is scrolled into view in turn, so the last one outside the
                // visible area decides the final scroll position.
                foreach (ApplicationController.GraphicalElement element in collection)
                {
                    EnsureElementVisible(element);
                }
            }
            // The exception is only shown, not rethrown.
            if (exception != null)
            {
                MessageBox.Show(exception.Message);
            }
        }
        #endregion

        /// <summary>
        /// Event-Handler für die Tastaturaktionen Löschen, Rückgängig und Wiederholen.
        /// </summary>
        private void OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Only key events raised by this panel itself are handled.
            if (sender == this)
            {
                // if busy (for example due to invoked messagebox to confirm the deletion) don't do anything
                if (_busy)
                {
                    // A confirmation MessageBox runs its own message loop. Keys arriving while it
                    // is open are swallowed instead of starting a second delete or undo.
                    e.Handled = true;
                    return;
                }

                try
                {
                    // Set before the switch, so nested key events during a dialog see it.
                    _busy = true;
                    switch (e.KeyCode)
                    {
                        case Keys.Delete:
                            // Delete works only without modifiers. Ctrl+Z undoes and Ctrl+Y
                            // redoes, and only with Control alone.
                            if (e.Modifiers == Keys.None)
                            {
                                DeleteSelectedItems();
                                e.Handled = true;
                            }
                            break;
                        case Keys.Z:
                            if (e.Modifiers == Keys.Control)
                            {
                                Undo();
                                e.Handled = true;
                            }
                            break;

                        case Keys.Y:
                            if (e.Modifiers == Keys.Control)
                            {
                                Redo();
                                e.Handled = true;
                            }
                            break;

                        // Unhandled keys are left to the default processing.
                        default:
                            e.Handled = false;
                            break;
                    }
                }
                finally
                {
                    // Cleared in finally, so an exception from a delete or undo does not block the
                    // keyboard for good.
                    _busy = false;
                }
            }
        }

        /// <summary>
        /// Recomputes the needed size and raises MinimumSizeChanged.
        /// </summary>
        private void OnParentResize(object sender, System.EventArgs e)
        {
            ResizeToFitAllElementsVisible();
        }

        private void OnParentChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Gibt zurück ob gerade mit der Maustaste ein Element ausgewählt wird oder nicht
        /// </summary>
        /// <returns></returns>
        private bool IsDraggingForMultipleSelection()
        {
            // True only while a rubber-band handler exists and reports that it is dragging.
            if (_multiSelectDragHandler != null && _multiSelectDragHandler.IsDragging)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Turns the finished rubber band into a selection of everything inside it. A canceled or
        /// empty rectangle changes nothing.
        /// </summary>
        private void OnMultipleSelectionFinished(object sender, MultipleSelectDragHandler.MultipleSelectionEventArgs args)
        {
            // Disposed first, so mouse events that follow are handled normally again.
            DisposeMultiSelectionHandler();
            // Canceled and empty selections are both ignored, and the current selection stays.
            if (!args.Canceled)
            {
                if (!args.SelectionRect.IsEmpty)
                {
                    _controller.SelectElementsAndLinksInsideRectangle(args.SelectionRect);
                }
            }
        }

        /// <summary>
        /// When a drag leaves the panel the preview is hidden unless Control is held, and
        /// auto-scrolling of the parent starts. OnDragEnter stops it.
        /// </summary>
        private void OnDragLeave(object sender, EventArgs e)
        {
            // Control is tested as a flag here, so extra modifiers still count as held.
            if ((ModifierKeys & Keys.Control) != Keys.Control)
            {
                this._dragImage.HideImage();
            }
            // The parent must be a ScrollView for this cast.
            _scrollHandler = new DragDropScrollHandler((ScrollView)Parent);
        }

        /// <summary>
        /// Opens the worksheet navigation dialog, which scrolls the view live through GotoPosition.
        /// Cancel restores the starting scroll position.
        /// </summary>
        public void QueryGotoWorksheet()
        {
            ScrollView scrollView = (ScrollView)this.Parent;
            // The getter returns negative values, hence the negation when restoring below.
            Point startPosition = scrollView.AutoScrollPosition;
            GotoWorksheetDialog dialog = new GotoWorksheetDialog(_controller);
            dialog.GotoPosition += new GotoWorksheetDialog.GotoPositionHandler(this.OnGotoPosition);
            // ShowDialog blocks until the dialog closes, and GotoPosition may scroll the view
            // several times in between.
            if (DialogResult.Cancel == dialog.ShowDialog(this))
            {
                // Negating gives the positive values the setter expects, so the view returns to
                // where it was.
                scrollView.AutoScrollPosition = new Point(-startPosition.X, -startPosition.Y);
            }
        }

        /// <summary>
        /// Handler fuer Event: LocationChanged
        /// </summary>
        protected override void OnLocationChanged(EventArgs e)
        {
            // The preview is hidden, a Refresh repaints at once, and the preview is shown again.
            // This prevents the moved panel from leaving preview traces behind.
            if (_draginfo.IsDragging)
            {
                // hide drag image to avoid repaint problems, when editpanel changed his position
                _dragImage.HideImage();
            }
            base.OnLocationChanged(e);
            // Refresh repaints at once instead of waiting for a queued paint.
            this.Refresh();
            

            if (_draginfo.IsDragging)
            {
                // show drag image again
                _dragImage.ShowImage();
            }
        }
        
        /// <summary>
        /// Handler für MouseUp-Event
        /// </summary>
        private void OnMouseUp(object sender, MouseEventArgs e)
        {
            // Handles left-button selection. A plain click selects one element, a Control click
            // toggles it, a click on a link selects it, and a click on empty space deselects all.
            // During a rubber band nothing is selected here.
            if (!IsDraggingForMultipleSelection())
            {
                // Only the left button changes the selection. The right button is left to the
                // context menu.
                if ((e.Button & MouseButtons.Left) != 0)
                {
                    Focus();
                    System.Drawing.Point mouseLocation = PointToClient(Cursor.Position);
                    bool multipleSelect = false;
                    // Control alone switches to additive or toggling selection.
                    if (ModifierKeys == Keys.Control || ModifierKeys == Keys.ControlKey)
                    {
                        multipleSelect = true;
                    }
                    // Hit tests run in the order element, InPoint, OutPoint, link, empty. InPoints
                    // and OutPoints change nothing.
                    if (_controller.IsPointInsideElement(mouseLocation))
                    {
                        // ggf auswählen/abwählen des Elements
                        ApplicationController.GraphicalElement element = _controller.GetElementFromPoint(mouseLocation);
                        // Selection of elements is skipped while the preview is dragging.
                        if (_dragImage == null || !_dragImage.IsDragging)
                        {
                            if (!multipleSelect)
                            {
                                _controller.SelectElement(element, false);
                            }
                            else
                            {
                                if (element.Selected)
                                {
                                    _controller.DeselectElement(element);
                                }
                                else
                                {
                                    _controller.SelectElement(element, true);
                                }
                            }
                        }
                    }
                    else if (_controller.IsPointInsideInPoint(mouseLocation))
                    {
                        LSGLLogicInterfaces.IInPoint inPoint = _controller.GetInPointFromPoint(mouseLocation);
                    }
                    else if (_controller.IsPointInsideOutPoint(mouseLocation))
                    {
                        LSGLLogicInterfaces.IOutPoint outPoint = _controller.GetOutPointFromPoint(mouseLocation);
                    }
                    else if (_controller.IsPointOnLink(mouseLocation))
                    {
                        // Links are added to the selection with Control held and replace it
                        // otherwise.
                        ApplicationController.GraphicalLink link = _controller.GetLinkFromPoint(mouseLocation);
                        _controller.SelectLink(link, multipleSelect);
                    }
                    else
                    {
                        // Deselection is followed by an explicit repaint of the panel.
                        _controller.DeselectAllElements();
                        Invalidate();
                    }
                }
            }

            // In placement mode the preview is shown again after the click.
            if (_draginfo.IsDragging)
            {
                // show drag image again
                _dragImage.ShowImage();
            }
        }

        /// <summary>
        /// Scrolls to the position the dialog sends.
        /// </summary>
        private void OnGotoPosition(object sender, GotoWorksheetDialog.GotoPositionEventArgs args)
        {
            ScrollView scrollView = (ScrollView)this.Parent;
            scrollView.AutoScrollPosition = args.Position;

        }

        /// <summary>
        /// Undo/redo callbacks from the registry. Each one only scrolls the affected element into
        /// view and changes no model state.
        /// </summary>
        public void OnUndoMoveElement(ApplicationController.GraphicalElement element)
        {
            EnsureElementVisible(element);
        }

        public void OnRedoDeleteElement(ApplicationController.GraphicalElement element)
        {
             EnsureElementVisible(element);
        }

        /// <summary>
        /// Link callbacks use the bounding rectangle of the route instead of an element rectangle.
        /// </summary>
        public void OnUndoAddLink(ApplicationController.GraphicalLink link)
        {
            EnsureLinkVisible(link);
        }

        public void OnUndoDeleteElement(ApplicationController.GraphicalElement element)
        {
            EnsureElementVisible(element);
        }

        public void OnRedoMoveElement(ApplicationController.GraphicalElement element)
        {
            EnsureElementVisible(element);
        }

        public void OnUndoDeleteLink(ApplicationController.GraphicalLink link)
        {
            EnsureLinkVisible(link);
        }

        public void OnRedoAddElement(ApplicationController.GraphicalElement element)
        {
            EnsureElementVisible(element);
        }

        public void OnRedoDeleteLink(ApplicationController.GraphicalLink link)
        {
            EnsureLinkVisible(link);
        }

        public void OnRedoAddLink(ApplicationController.GraphicalLink link)
        {
            EnsureLinkVisible(link);
        }

        public void OnUndoAddElement(ApplicationController.GraphicalElement element)
        {
            EnsureElementVisible(element);
        }

        /// <summary>
        /// Losing focus hides the preview so it does not stay on top of other controls.
        /// </summary>
        private void OnLeaveFocus(object sender, EventArgs e)
        {
            _dragImage.HideImage();
        }

        private void EditPanel_KeyUp(object sender, KeyEventArgs e)
        {
            // necassary because when hitting CTRL-Key th drag image doesn't get hidden and focus wont leave the editor
            if ((e.Modifiers & Keys.Control) == 0 && _draginfo.IsDragging)
            {
                // Releasing Control ends placement mode: the preview is removed, the cursor is
                // reset, and _draginfo is cleared so the next click does not place a copy.
                _dragImage.EndDrag();
                Cursor.Current = Cursors.Arrow;
                _draginfo.ResetContent();
            }
        }
        /// <summary>
        /// Win32 DragDetect from User32.dll takes a window handle and a point in screen
        /// coordinates.
        /// </summary>
        [DllImport("User32.dll")]
        public static extern bool DragDetect(IntPtr handle, System.Drawing.Point point);

        /// <summary>
        /// This empty class only serves as the type key for the ResourceManager, which derives the
        /// resource base name from the type's full name.
        /// </summary>
        private class ResourceHelperEditPanel
        {
            public ResourceHelperEditPanel()
            {
            }
        }

        #region ContextMenuInfo

        /// <summary>
        /// Records what the context menu was opened on. Exactly one of Element and Link is set, and
        /// MenuType says which one. Position is the cursor in client coordinates at the moment the
        /// menu opened.
        /// </summary>
        private class ContextMenuInfo
        {
            private LSGLLogicInterfaces.ILink _link;
            private LSGLLogicInterfaces.IElement _element;
            private MenuTypes _menutype;
            private System.Drawing.Point _position;

            /// <summary>
            /// The element form: Link stays null and MenuType is MenuTypeElement.
            /// </summary>
            public ContextMenuInfo(LSGLLogicInterfaces.IElement element, System.Drawing.Point position)
            {
                _element = element;
                _position = position;
                _menutype = MenuTypes.MenuTypeElement;
                _link = null;
            }

            /// <summary>
            /// The link form: Element stays null and MenuType is MenuTypeLink.
            /// </summary>
            public ContextMenuInfo(LSGLLogicInterfaces.ILink link, System.Drawing.Point position)
            {
                _link = link;
                _element = null;
                _position = position;
                _menutype = MenuTypes.MenuTypeLink;
            }

            /// <summary>
            /// Tells the delete and edit handlers which of the two properties is filled.
            /// </summary>
            public enum MenuTypes
            {
                MenuTypeElement,

                MenuTypeLink
            };

            public LSGLLogicInterfaces.ILink Link
            {
                get { return _link; }
            }

            public LSGLLogicInterfaces.IElement Element
            {
                get { return _element; }
            }

            public MenuTypes MenuType
            {
                get { return _menutype; }
            }

            /// <summary>
            /// Client coordinates as taken in contextMenuElement_Popup. The handlers shown here
            /// read the live cursor position instead.
            /// </summary>
            public System.Drawing.Point Position
            {
                get { return _position; }
            }
        }

        #endregion
    }
}
