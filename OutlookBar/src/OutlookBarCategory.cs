using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;

namespace OutlookBar
{	
	public class OutlookBarCategory
	{
		private static int s_maxItemDistance = 20;

		private int _itemDistance = 10; // Standard distance between each item

		private bool _enabled = true;

		private string _text;
		private Image _image;
		private OutlookBar _parent;
		private bool _active;
		private CategoryControl _control;

		[DllImport("User32.dll")]
		public static extern bool DragDetect(IntPtr handle, Point point);

		private CategoryHighlightTypes _categoryHighlightType = CategoryHighlightTypes.ImageAndText;
		private CategoryLayoutTypes _categoryLayoutType = CategoryLayoutTypes.TextBelowImage;
		private Font _font = new Font("Arial", 8f);
		private Color _backColor = SystemColors.Control;
		private ItemCollection _items = new ItemCollection();

		internal delegate void ButtonClickHandler ( object sender, OutlookBarCategory category );
		internal delegate void CategoryDragHandler ( OutlookBarCategory category, EventArgs args );
		internal delegate void ItemDragHandler ( OutlookBarCategory category, OutlookBarCategoryItem item );
		public delegate void ItemSelectionChangedHandler ( OutlookBarCategory sender, ItemSelectionChangingEventArgs args );
		public delegate void ItemSelectionChangingHandler ( OutlookBarCategory sender, ItemSelectionChangingEventArgs args );

		public OutlookBarCategory ( string text, Image image)
		{
			_text = text;
			_image =image;
		}

		/// <summary>
		/// The category must already be assigned to an OutlookBar, because RearrangeItems reads the
		/// item control that is created by the Parent setter.
		/// </summary>
		public void AddItem ( OutlookBarCategoryItem item )
		{
			_items.Add(item);
			// Items take the category font at the moment they are added. Changing Font later only
			// updates the title button, not items already in the list.
			item.Font = _font;
			item.SetCategory(this);
			
			// Any text change re-runs the layout, since the item height depends on how the text
			// wraps.
			item.TextChanged += new OutlookBarCategoryItem.TextChangedHandler ( OnItemTextChanged );

			RearrangeItems();
		}

		/// <summary>
		/// Has to be called when new items are added
		/// or existing items are updated
		/// </summary>
		internal void RearrangeItems()
		{
			// Create a graphics object for the control
			Graphics gr = Graphics.FromHwnd(_control.ItemControl.Handle);

			// Example: three items 50 px high with a distance of 10 give tops 0, 60 and 120, and
			// itemTop ends at 180.
			int itemTop = 0;
			foreach ( OutlookBarCategoryItem item in _items )
			{
				// Calculate the size of the item
				Size itemSize = item.CalculateItemSize(gr,_control.ItemControl.Width,_categoryLayoutType);

				// Calculate the rectangle for the item
				Rectangle itemBounds = new Rectangle ( 
							0, 
							itemTop,
							itemSize.Width, 
							itemSize.Height
						);
				item.Bounds = itemBounds;
				
				// Calulate the distance for the  next item
				itemTop += itemSize.Height + _itemDistance;
			}

			// Is the control too small to fit the items ?
			if ( itemTop > (_control.ItemControl.Height) )
			{	
				// Set the height of the user control
				_control.ItemControl.Size = new Size ( _control.ItemControl.Width,itemTop - _itemDistance );
				_control.ScrollPosition = Math.Min ( 0, _control.ScrollPosition );
			}

			// The Graphics object was created from the window handle and is only used for
			// measuring here, so it is disposed as soon as layout is finished.
			gr.Dispose();
		}

		// Private fields for events
		private ItemSelectionChangingHandler ItemSelectionChangingEvent;
		private ItemSelectionChangedHandler ItemSelectionChangedEvent; 
		private ButtonClickHandler ButtonClickEvent;
		private CategoryDragHandler CategoryDragEvent;
		private ItemDragHandler ItemDragEvent;

		#region Events

		
		public event ItemSelectionChangingHandler ItemSelectionChanging
		{
			add {ItemSelectionChangingEvent += value;}
			remove {ItemSelectionChangingEvent -= value;}
		}

		public event ItemSelectionChangedHandler ItemSelectionChanged
		{
			add {ItemSelectionChangedEvent += value;}
			remove {ItemSelectionChangedEvent -= value; }
		}

		
		/// <summary>
		/// Internal event. Is used bye the OutlookBar control
		/// just to propagate the click from the button
		/// </summary>
		internal event ButtonClickHandler ButtonClick
		{
			add {ButtonClickEvent += value;}
			remove { ButtonClickEvent -= value;}
		}

		/// <summary>
		/// Internal event. Is used bye the OutlookBar control
		/// to propagate the drag event (Button got dragged)
		/// </summary>
		internal event CategoryDragHandler CategoryDrag
		{
			add { CategoryDragEvent += value;}
			remove { CategoryDragEvent -= value;}
		}

		internal event ItemDragHandler ItemDrag
		{ 
			add { ItemDragEvent += value;}
			remove { ItemDragEvent -= value; }

		} // event ItemDrag internal


		private void FireItemSelectionChanging ( OutlookBarCategoryItem newItem, OutlookBarCategoryItem oldItem )
		{
			if ( ItemSelectionChangingEvent != null )
				ItemSelectionChangingEvent ( this, new ItemSelectionChangingEventArgs(newItem,oldItem) );
		}
		private void FireItemSelectionChanged ( OutlookBarCategoryItem newItem, OutlookBarCategoryItem oldItem )
		{
			if ( ItemSelectionChangedEvent != null )
				ItemSelectionChangedEvent ( this, new ItemSelectionChangingEventArgs(newItem,oldItem) );
		}
		private void FireItemDrag ( OutlookBarCategoryItem itemToDrag )
		{
			if ( ItemDragEvent  != null )
				ItemDragEvent(this,itemToDrag);

		} // FireItemDrag

		#endregion // Events

		/// <summary>
		/// Gets or Sets the distance between the items within the category
		/// </summary>
		public int ItemDistance
		{
			get { return _itemDistance; }
			set 
			{ 
				// Values outside 0 to s_maxItemDistance are rejected and the old distance is kept.
				// The new distance applies at the next RearrangeItems.
				if ( value < 0 || value > s_maxItemDistance )
					throw new ArgumentOutOfRangeException( "ItemDistance", value, string.Format("Valid range is 0 to {0}",s_maxItemDistance) ); 
				
				_itemDistance = value; 
				// This needs the control, so the property can only be set after Parent has been
				// assigned.
				_control.Invalidate();
			}
		}

		
		public bool Enabled
		{
			get { return _enabled; }
			// Only the title button is disabled. The item area keeps reacting to the mouse.
			set { _enabled = value; _control.Button.Enabled = value; }
		}

		/// <summary>
		/// Gets/Sets the hightlight type for the category
		/// </summary>
		public CategoryHighlightTypes CategoryHighlightType
		{
			get { return _categoryHighlightType; }
			set { _categoryHighlightType = value; }
		}

		/// <summary>
		/// Gets/Sets the layout type for the category items
		/// </summary>
		public CategoryLayoutTypes CategoryLayoutType
		{
			get { return _categoryLayoutType; }
			set { _categoryLayoutType = value; }
		}

		/// <summary>
		/// Gets/Sets the text of the category
		/// </summary>
		public string Text
		{
			// Text and Image read from and write to the title button, so they work only after
			// Parent has been assigned. Before that point the constructor values are held in _text
			// and _image.
			get { return _control.Button.Text; }
			set { _control.Button.Text = value; }
		}

		/// <summary>
		/// Gets/Sets the image of the category
		/// </summary>
		public Image Image
		{
			get { return _control.Button.Image; }
			set { _control.Button.Image = value; }
		}


		/// <summary>
		/// The outlook bar the category belongs to.
		/// Is assigned when the category is added to OutlookBar.Categories.Add()
		/// </summary>
		internal OutlookBar Parent
		{
			// Every assignment of a bar builds a new CategoryControl and attaches it to it. Handlers
			// are wired to that new control, and the stored back colour is applied to it.
			set 
			{
				// Null takes the control off the bar when the category is removed.
				if ( value == null )
				{
					_control.Parent = null;
					return;
				}
				_parent = value;
				_control = new CategoryControl ( _parent, this, _text, _image, _font );
				
				// Width of client area of the OutlookBar
				_control.Width = _parent.ClientRectangle.Width;

				_control.ButtonDrag += new CategoryControl.ButtonDragHandler ( OnButtonDrag );
				

				_control.Button.Click += new EventHandler ( OnButtonClick );

				_control.ItemDrag +=new CategoryControl.ItemDragHandler( OnItemDrag );

				// Specify the backcolor of the control
				_control.BackColor = _backColor;
			}
		}

		/// <summary>
		/// Gets a reference to the outlookbar the category belongs to.
		/// </summary>
		public OutlookBar OutlookBar
		{
			get { return _parent; }
		}

		/// <summary>
		/// Gets/Sets the font to be used by the button paint the categoryname.
		/// The font of the items are set upon placing the items dirylt.
		/// </summary>
		public Font Font
		{
			get { return _font; }
			set 
			{  
				_font = value;
				if ( _control != null )
					_control.Button.Font = _font;
			}
		}

		/// <summary>
		/// Is the category expanded ?
		/// </summary>
		public bool Active
		{
			get { return _active; }
		}

		/// <summary>
		/// Gets / Sets the backcolor of the category
		/// </summary>
		public Color BackColor
		{
			get { return _backColor; }
			set 
			{
				_backColor = value;
				// BackColor may be set before the control exists. The value is stored and applied
				// when the Parent setter runs.
				if ( _control != null )
					_control.BackColor = value;
			}
		}

		/// <summary>
		/// Gets a reference to the items-collection
		/// </summary>
		public System.Collections.CollectionBase Items
		{
			// This is exposed as the untyped CollectionBase. Internal code uses ItemsInternal to
			// get the typed indexer.
			get { return _items; }
		}

		internal ItemCollection ItemsInternal
		{
			get { return _items; }
		}
		
		internal int ButtonHeight
		{
			get { return _control.Button.Height; }
		}

		/// <summary>
		/// Gets/sets the height of the control
		/// </summary>
		internal int ControlHeight
		{
			get { return _control.Height; }
			set 
			{ 
				// Width of client area of the OutlookBar
				_control.Width = _parent.ClientRectangle.Width;
				_control.Height = value;
			}
		}

		/// <summary>
		/// Gets / Sets the top of the category within the OurlookBar
		/// </summary>
		internal int TopPosition
		{
			get { return _control.Top; }
			set 
			{
				_control.Top = value;
			}
		}

		/// <summary>
		/// Indicates that the category is the active one
		/// </summary>
		internal void  SetActive()
		{
			_active = true;
		}

		/// <summary>
		/// Indicates that the category is no longer the active one.
		/// Is automatically called from within OutlookBar
		/// </summary>
		internal void  SetInactive()
		{
			_active = false;
			// Adapt the categories control height
			_control.Height = _control.Button.Height;
		}

		#region Eventhooks
		// Event when the user has clicked the Title-Button
		private void OnButtonClick ( object sender, EventArgs e )
		{
			// Proapagate the click event to out proseccing layer
			if ( ButtonClickEvent != null )
				ButtonClickEvent ( sender,this );
		}

		// Event when the user has dragged the Title-Button
		private void OnButtonDrag ( Button sender, EventArgs  e )
		{
			// Proapagate the drag event to out proseccing layer
			if ( CategoryDragEvent != null )
				CategoryDragEvent(this,e);

		} // OnButtonDrag

		private void OnItemTextChanged ( OutlookBarCategoryItem sender, string newText  )
		{
			// Rearrange the item because of the new text
			RearrangeItems();
		}

		private void OnItemDrag (object sender,OutlookBarCategoryItem itemToDrag )
		{
			FireItemDrag(itemToDrag);

		} // OnItemDrag
		#endregion // Eventhooks

		#region ItemCollection helperclass
		internal class ItemCollection : System.Collections.CollectionBase
		{
			public ItemCollection() : base() {}

			/// <summary>
			/// A duplicate add is ignored without an error.
			/// </summary>
			public void Add ( OutlookBarCategoryItem item )
			{
				if ( ItemExists(item) == false )
					InnerList.Add(item);
			}

			private bool ItemExists ( OutlookBarCategoryItem item )
			{
				// Travers through all categories
				foreach ( OutlookBarCategoryItem tmp in InnerList )
				{
					if ( (object)item == (object)tmp )
						return true;
				}
				return false;
			}

			internal OutlookBarCategoryItem this [ int index ] 
			{
				get 
				{ 
					return InnerList[index] as OutlookBarCategoryItem; 
				}
			}
	
		} // class ItemsCollection

		#endregion // ItemCollection helperclass

		

		/// <summary>
		/// Helper class for a category control
		/// </summary>
		private class CategoryControl : UserControl
		{
			private ScrollBarButton _btnScrollUp;
			private ScrollBarButton _btnScrollDown;
			private OutlookBar _outlookBar;
			private System.Windows.Forms.Button _button;
			private UserControl _control;
			private Font _font;
			private OutlookBarCategory _category;
			private string _text;

			internal delegate void ButtonDragHandler ( System.Windows.Forms.Button sender, EventArgs args );
			internal delegate void ItemDragHandler (object sender,OutlookBarCategoryItem itemToDrag );

			/// <summary>
			/// This value is zero or negative. It is the number of pixels the item list has moved
			/// upward, and it is added to every item's Y position.
			/// </summary>
			private int _scrollPosition = 0; // scrollposition in pixeln
			private Brush _brushBackGround = SystemBrushes.Control;

			public CategoryControl ( OutlookBar outlookBar, OutlookBarCategory category,string text,Image image,Font font)
			{	
				// Avoid flickering 
				SetStyle ( ControlStyles.DoubleBuffer, true );
				SetStyle ( ControlStyles.AllPaintingInWmPaint, true );
				SetStyle ( ControlStyles.UserPaint, true );

				_category = category;

				_button = new System.Windows.Forms.Button();
				_control = new UserControl();
				
				_text = text;
				_font = font;
				
				_button.Image = image;
				_button.ImageAlign = ContentAlignment.MiddleLeft;
				// The child controls must exist before Parent and Height are set, because setting
				// them can raise SizeChanged, and that handler uses _button and _control.
				InitializeControls();

				_outlookBar = outlookBar;
				Parent = _outlookBar;// Assign the control to the parent
				// A new category starts collapsed, showing only its title button.
				Height = _button.Height;// Initially the height is that of the button-control

				SizeChanged +=new EventHandler (OnSizeChanged);

				// Create two buttons for scrolling functionality
				_btnScrollDown = new ScrollBarButton ( false );
				_btnScrollDown.Parent = _control;
				_btnScrollDown.FlatStyle = FlatStyle.Popup;
				_btnScrollDown.Scroll +=new ScrollBarButton.ScrollEventHandler (OnScrollDown);


				_btnScrollUp = new ScrollBarButton(true);
				_btnScrollUp.Parent = _control;
				_btnScrollUp.FlatStyle = FlatStyle.Popup;
				_btnScrollUp.Scroll +=new ScrollBarButton.ScrollEventHandler (OnScrollUp);

				// The scroll buttons are created after the SizeChanged hookup, so they are placed
				// explicitly once here.
				ValidateScrollButtonStatesAndPositions();

			} // CategoryControl.ctor

			#region properties
			internal int ScrollPosition
			{ 
				get { return _scrollPosition; }
				set{ _scrollPosition = value; }
			}
			#endregion // properties

			#region publicMethods
			/// <summary>
			/// Gets / Sets the button within the control
			/// </summary>
			public System.Windows.Forms.Button Button
			{
				get { return _button; }
			}

			/// <summary>
			/// Gets a reference to the underlying usercontrol that
			/// holds the items
			/// </summary>
			internal UserControl ItemControl
			{
				get { return _control; }
			}

			#endregion // publicMethods

			#region internalMethods
			internal event ButtonDragHandler ButtonDrag;
			internal event ItemDragHandler ItemDrag;


			private  void FireButtonDrag ( System.Windows.Forms.Button sender )
			{
				if ( ButtonDrag != null )
					ButtonDrag(sender,new EventArgs());

			} // FireButtonDrag

			private  void FireItemDrag ( OutlookBarCategoryItem itemToDrag )
			{
				// Exceptions from drag handlers are caught and shown in a message box, so a
				// failing handler does not escape from the mouse-move handler.
				try
				{
					if ( ItemDrag  != null )
						ItemDrag(this,itemToDrag);
				}
				catch ( Exception ex )
				{
					System.Windows.Forms.MessageBox.Show(string.Format ( "{0}\n{1}",ex.Message,ex.StackTrace));
				}

			} // FireItemDrag

			#endregion // internalMethods


			#region privateMethods

			private void InitializeControls()
			{
				// The button will be displayed above the _control
				_button.Parent = this;
				_button.Dock = DockStyle.Top;
				_button.Text = _text;
				_button.Font = _font;


				// Place and initializer
				_control.Parent = this;
				_control.AutoScroll = false;

				// Assign eventhandler
				_control.Paint +=new PaintEventHandler (OnPaintControl);
				_control.Click +=new EventHandler (OnControlClick);
				_control.MouseWheel +=new MouseEventHandler (OnMouseWheel);
				_button.MouseMove +=new MouseEventHandler (OnButtonMouseMove);
				_control.MouseMove +=new MouseEventHandler (OnMouseMove);
				
				_control.MouseLeave +=new EventHandler (OnMouseLeave );

				// Create a bressbrush
				_brushBackGround = new SolidBrush ( _control.BackColor );
				BackColorChanged +=new EventHandler (CategoryControlBackColorChanged);


			} // InitializeControls


			private void OnPaintControl ( object sender, PaintEventArgs e )
			{
				// The whole item area is cleared first, because AllPaintingInWmPaint suppresses
				// the background erase.
				e.Graphics.FillRectangle ( _brushBackGround, _control.ClientRectangle );

				switch (_category.CategoryLayoutType )
				{
					case CategoryLayoutTypes.TextRight:
						DrawItemsWithTextRightToImage(e.Graphics);
						break;
					
					case CategoryLayoutTypes.TextBelowImage:
						DrawItemsWithTextBelowImage(e.Graphics);
						break;
					
				}
	
			} // CategoryControl.OnPaintControl

			private void DrawItemsWithTextRightToImage( Graphics gr )
			{
				try
				{
					foreach ( OutlookBarCategoryItem item in _category.Items )
					{
						// Calculate the text rectangle 
						RectangleF textBounds = new RectangleF ( (float) item.Bounds.Left, (float) item.Bounds.Top, (float) item.Bounds.Width, (float) item.Bounds.Height );

						//----------------------------------------
						// Highlight item if mouse is over
						// or a click has been performed
						//----------------------------------------
						SolidBrush mouseHoverBrush = new SolidBrush ( SystemColors.HotTrack );
						// Calculate the rectangle
						Rectangle r = item.Bounds;
						r.Offset(0,_scrollPosition);
						// DrawRectangle draws one pixel past the width and height, so shrinking by
						// one keeps the outline inside the item bounds.
						r.Width -=1; // Subtract one in order to draw rectangle
						r.Height -=1;// Subtract one in order to draw rectangle

						// Is there an image for the item?
						if ( item.NormalImage != null )
						{
							// Hover takes precedence: an item that is both hovered and selected is
							// painted with the hover look.
							if ( IsToBeHighlighted(item) ) 
							{
								// Draw
								gr.DrawRectangle ( SystemPens.Highlight, r );

								// Highlight the item (as MsOutlook does it)
								mouseHoverBrush.Color = Color.FromArgb (60,SystemColors.HotTrack);
								gr.FillRectangle ( mouseHoverBrush, r );
							}
							else if ( IsItemSelected(item) ) // Draw lines to indicate that its the selected
							{
								// Draw
								gr.DrawRectangle ( SystemPens.Highlight, r );

								// Mit eingeschränkter Transparenz ausfüllen
								SolidBrush selectedBrush = new SolidBrush ( SystemColors.Highlight );
								selectedBrush.Color = Color.FromArgb (100,SystemColors.Highlight);
								gr.FillRectangle ( selectedBrush, r );
								selectedBrush.Dispose();
							}
							DrawItemImageForTextRightToImage ( gr, item );
						}
						else
						{	
							if ( IsToBeHighlighted(item) ) 
							{
								// Draw
								gr.DrawRectangle ( SystemPens.Highlight, r );

								// Highlight the item (as MsOutlook does it)
								mouseHoverBrush.Color = Color.FromArgb (60,SystemColors.HotTrack);
								gr.FillRectangle ( mouseHoverBrush, r );
							}
							else if ( IsItemSelected(item) ) // Draw lines to indicate that its the selected
							{
								// Draw
								gr.DrawRectangle ( SystemPens.Highlight, r );

								// Mit eingeschränkter Transparenz ausfüllen
								SolidBrush selectedBrush = new SolidBrush ( SystemColors.Highlight );
								selectedBrush.Color = Color.FromArgb (100,SystemColors.Highlight);
								gr.FillRectangle ( selectedBrush, r );
								selectedBrush.Dispose();
							}
						}
						DrawItemTextForTextRightToImage ( gr, item );
						mouseHoverBrush.Dispose();

					} // foreach
				}
				catch (Exception ex )
				{
					MessageBox.Show(ex.StackTrace);
				}
			} // DrawItemsWithTextRightToImage

			/// <summary>
			/// Draws the image of the item for the layout with the text right to the image
			/// </summary>
			private void DrawItemImageForTextRightToImage ( Graphics gr, OutlookBarCategoryItem item )
			{
				Rectangle imageBounds = item.Bounds;
				imageBounds.Offset(0,_scrollPosition);
				imageBounds.Width -=1; // Subtract one in order to draw rectangle
				imageBounds.Height -=1;// Subtract one in order to draw rectangle
			
				// In this layout the image is always drawn at 16x16, 10 px below the item top,
				// whatever the source size is.
				gr.DrawImage ( item.NormalImage,new Rectangle(imageBounds.X,imageBounds.Y+10,16,16));
			} // DrawItemImageForTextRightToImage

			/// <summary>
			/// Draws the items text text right the image
			/// </summary>
			private void DrawItemTextForTextRightToImage ( Graphics gr, OutlookBarCategoryItem item )
			{
				// Calculate the text rectangle
				Rectangle textBounds = new Rectangle(0,0,0,0);

				// Is there an Image ?
				if ( item.NormalImage != null )
				{
					// The text starts 16 px to the right of the border, which matches the fixed
					// image width used when drawing the image.
					textBounds = new Rectangle ( 
						OutlookBarCategoryItem.ItemBorderSize.Width + 16,  // 16 = Width of the image
						OutlookBarCategoryItem.ItemBorderSize.Height,
						_control.ClientRectangle.Width   - 2 * OutlookBarCategoryItem.ItemBorderSize.Width,
						item.Bounds.Bottom - OutlookBarCategoryItem.ItemBorderSize.Height 
						);
				}
				else
				{
					textBounds = new Rectangle ( 
						OutlookBarCategoryItem.ItemBorderSize.Width,
						OutlookBarCategoryItem.ItemBorderSize.Height,
						_control.ClientRectangle.Width   - 2 * OutlookBarCategoryItem.ItemBorderSize.Width,
						item.Bounds.Bottom - OutlookBarCategoryItem.ItemBorderSize.Height 
						);
				}

				// Mit Scrollparameter und
				// Offset anwenden
				
				textBounds.Offset(item.Bounds.Location);
				textBounds.Offset(0,_scrollPosition);
				
				SizeF sf = gr.MeasureString(item.Text,item.Font,_control.ClientRectangle.Width  - 2 * OutlookBarCategoryItem.ItemBorderSize.Width);

				// Draw the text
				gr.DrawString ( item.Text,item.Font,SystemBrushes.WindowText,textBounds);

			} // DrawItemTextForTextRightToImage

			/// <summary>
			/// Is used to draw the controltext and images with the
			/// layout mode text below the image
			/// </summary>
			private void DrawItemsWithTextBelowImage( Graphics gr )
			{
				foreach ( OutlookBarCategoryItem item in _category.Items )
				{
					//----------------------------------------
					// Highlight item if mouse is over
					// or a click has been performed
					//----------------------------------------
					// Calculate the rectangle
					Rectangle r = item.Bounds;
					r.Offset(0,_scrollPosition);
					r.Width -=1; // Subtract one in order to draw rectangle
					r.Height -=1;// Subtract one in order to draw rectangle

					
					// Calculate the text rectangle 
					RectangleF textBounds = new RectangleF ( (float) item.Bounds.Left, (float) item.Bounds.Top, (float) item.Bounds.Width, (float) item.Bounds.Height );
					
					
					if ( IsToBeHighlighted(item) ) 
					{
						// Draw
						gr.DrawRectangle ( SystemPens.Highlight, r );

						// Highlight the item (as MsOutlook does it)
						SolidBrush mouseHoverBrush = new SolidBrush ( SystemColors.HotTrack );
						mouseHoverBrush.Color = Color.FromArgb (60,SystemColors.HotTrack);
						gr.FillRectangle ( mouseHoverBrush, r );
						mouseHoverBrush.Dispose();
					}
					else if ( IsItemSelected(item) ) // Draw lines to indicate that its the selected
					{
						// Draw
						gr.DrawRectangle ( SystemPens.Highlight, r );

						// Mit eingeschränkter Transparenz ausfüllen
						SolidBrush mouseHoverBrush = new SolidBrush ( SystemColors.Highlight );
						mouseHoverBrush.Color = Color.FromArgb (100,SystemColors.Highlight);
						gr.FillRectangle ( mouseHoverBrush, r );
						mouseHoverBrush.Dispose();
					}

					DrawItemImageForTextBelowImage(gr,item);
					DrawItemTextForTextBelowImage (gr,item);
				} // foreach
	
			} // CategoryControl.DrawItemsWithTextBelowImage

		
			/// <summary>
			/// Used to draw the text for an item when the layout 
			/// type "TextBelowImage" is used
			/// </summary>
			private void DrawItemTextForTextBelowImage ( Graphics gr, OutlookBarCategoryItem item )
			{
				// Size of the image
				Size imgSize = item.NormalImage != null ? item.NormalImage.Size : Size.Empty;

				// Calculate the text rectangle 
				Rectangle textBounds = new Rectangle ( 
					OutlookBarCategoryItem.ItemBorderSize.Width, 
					OutlookBarCategoryItem.ItemBorderSize.Height+imgSize.Height+3, 
					_control.ClientRectangle.Width   - 2 * OutlookBarCategoryItem.ItemBorderSize.Width,
					item.Bounds.Bottom - OutlookBarCategoryItem.ItemBorderSize.Height 
						);
				
				// Mit Scrollparameter und
				// Offset anwenden
				textBounds.Offset(item.Bounds.Location);
				textBounds.Offset(0,_scrollPosition);
				
				StringFormat sf = new StringFormat(StringFormat.GenericDefault);
				sf.Alignment = StringAlignment.Center;
				
				// Measure the size of the string
				SizeF stringSize = gr.MeasureString(item.Text,item.Font,_control.ClientRectangle.Width  - 2 * OutlookBarCategoryItem.ItemBorderSize.Width,sf);

				//Calculate the bounds
				RectangleF textNewBounds = new RectangleF ( new PointF ((   textBounds.Width-stringSize.Width)/2,textBounds.Top), stringSize );
				
				// Draw the text
				gr.DrawString ( item.Text,item.Font,SystemBrushes.WindowText,textNewBounds,sf);

			} // DrawItemTextForTextBelowImage

			/// <summary>
			/// Is drawing the items-Image in case that the layout-
			/// type "TextBelowImage" is used
			/// </summary>
			private void DrawItemImageForTextBelowImage ( Graphics gr, OutlookBarCategoryItem item )
			{
				// Is there an image or not
				if ( item.NormalImage != null )
				{
					// Size of image
					Size imgSize = item.NormalImage.Size;

					// Horizontal centering
					int left = ((_control.ClientRectangle.Width - 2 * OutlookBarCategoryItem.ItemBorderSize.Width ) - imgSize.Width )/2;

					// The final rectangle to draw
					Rectangle rect = new Rectangle ( new Point ( left, OutlookBarCategoryItem.ItemBorderSize.Height), imgSize );
					// The image is placed relative to the item top and moved by the scroll offset.
					rect.Offset(0,_scrollPosition+item.Bounds.Top);

					
					// Draw
					gr.DrawImage ( item.NormalImage, rect );
				}

			} // DrawItemImageForTextBelowImage

		
			/// <summary>
			/// Is used to determine if the item is to be highlighted
			/// </summary>
			private bool IsToBeHighlighted ( OutlookBarCategoryItem item )
			{
				if ( (item.ItemState & OutlookBarCategoryItem.ItemStates.MouseOver ) == 0  )
				{
					return false;
				}
				return true;

			} // IsToBeHighlighted

			/// <summary>
			/// Indicates if the item is selected
			/// </summary>
			private bool IsItemSelected ( OutlookBarCategoryItem item )
			{
				if ( (item.ItemState & OutlookBarCategoryItem.ItemStates.Selected ) == 0  )
				{
					return false;
				}
				return true;

			} // IsItemSelected

			/// <summary>
			/// Bounds are shifted by the scroll offset so they match what is drawn. Returns null
			/// when the point is over no item, or over the gap between items.
			/// </summary>
			public OutlookBarCategoryItem GetItemFromPoint( Point point)
			{
				foreach ( OutlookBarCategoryItem item in _category.Items )
				{
					Rectangle r = item.Bounds;
					r.Offset(0,_scrollPosition);

					if ( r.Contains ( point ) )
						return item;
				}
				return null;
			} // GetItemFromPoint

			/// <summary>
			/// Event when the user clicks in the control.
			/// Will select the item under the cursor
			/// </summary>
			private void OnControlClick ( object sender, EventArgs e )
			{
				// Get the item from the coursor - position
				OutlookBarCategoryItem selectedItem = GetItemFromPoint ( _control.PointToClient(Cursor.Position) );
				SelectItem ( selectedItem );
				
			} // CategoryControl.OnControlClick

			/// <summary>
			/// Is called when the control is clicked or
			/// an item has to be programatically selected
			/// </summary>
			private void SelectItem ( OutlookBarCategoryItem itemToSelect )
			{
				// The category tells of a selection that really changes, before and after it
				OutlookBarCategoryItem oldItem = null;
				foreach ( OutlookBarCategoryItem item in _category.Items )
				{
					if ( IsItemSelected(item) )
						oldItem = item;
				}
				if ( oldItem != itemToSelect )
					_category.FireItemSelectionChanging ( itemToSelect, oldItem );

				// Remove the selected state from all other items
				foreach ( OutlookBarCategoryItem item in _category.Items )
				{
					if ( (item.ItemState  & OutlookBarCategoryItem.ItemStates.Selected) != 0 )
					{
						// Remove the "Selected" state
						item.ItemState = item.ItemState ^ OutlookBarCategoryItem.ItemStates.Selected;
						
						// Add a pixel around to values when invalidating,
						// because maybe the item was higlighted and cannot be deleted otherwise
						int iAdd = _category._itemDistance;
						// The repaint area reaches _itemDistance above and below the item, so any
						// outline drawn next to it is erased as well.
						Rectangle	invalidateRect = new Rectangle ( item.Bounds.Left, item.Bounds.Top-iAdd,item.Bounds.Width,item.Bounds.Height+(2*iAdd));
						invalidateRect.Offset(0,_scrollPosition);
						_control.Invalidate(invalidateRect);
					}
				}
				// Assign the selected state to the item if its not null
				if ( itemToSelect != null )
				{
					// Re-selecting an item that is already selected causes no repaint.
					if ( (itemToSelect.ItemState & OutlookBarCategoryItem.ItemStates.Selected ) == 0 )
					{
						itemToSelect.ItemState = itemToSelect.ItemState | OutlookBarCategoryItem.ItemStates.Selected; // Add the "Selected" state

						// Add a pixel around to values when invalidating,
						// because maybe the item was higlighted and cannot be deleted otherwise
						int iAdd = _category._itemDistance;
						Rectangle	invalidateRect = new Rectangle ( itemToSelect.Bounds.Left, itemToSelect.Bounds.Top-iAdd,itemToSelect.Bounds.Width,itemToSelect.Bounds.Height+(2*iAdd));
						invalidateRect.Offset(0,_scrollPosition);
						_control.Invalidate(invalidateRect);
					}
				}
				if ( oldItem != itemToSelect )
					_category.FireItemSelectionChanged ( itemToSelect, oldItem );
			} // CategoryControl.SelectItem

			/// <summary>
			/// Event if the size of the control has changed
			/// </summary>
			private void OnSizeChanged ( object sender, EventArgs e )
			{
				// Rearrage the items
				_category.RearrangeItems();

				// Update position and size of the child-userControl
				_control.Top = _button.Bottom;
				_control.Width = _outlookBar.ClientRectangle.Width;
				// The item area fills whatever height remains below the title button. When the
				// category is collapsed this is zero.
				_control.Height =  ClientRectangle.Bottom - _button.Height;

				// Update Scrollbuttons
				ValidateScrollButtonStatesAndPositions();
		
			} // OnSizeChanged

			private void OnMouseMove ( object sender, MouseEventArgs e )
			{
				Point location = new Point ( e.X, e.Y );
				// Is there a drag operation ?
				if ( ( e.Button & MouseButtons.Left ) != 0 )
				{
					// Is there a real drag ?
					if ( DragDetect(_control.Handle,_control.PointToScreen(location)) )
					{
						// Get the current item from the cursor
						OutlookBarCategoryItem item = GetItemFromPoint(location);
						if ( item != null )
						{
							// Dragging an unselected item selects it first, so the dragged item is
							// also the selected one.
							if ( !IsItemSelected(item) )
								SelectItem(item);
							
							// Fire the event that must be catched by the 
							FireItemDrag( item );
						}
					}
				}
				else
				{
					// Indicate with visuals that the item is under the mouse
					SetMouseOverStateForPoint(location);
				}

			} // OnMouseMove

			/// <summary>
			/// Is used to set the "mouse-over"-state for the particulary
			/// item, which is currently under the mouse
			/// </summary>
			private void SetMouseOverStateForPoint ( Point point)
			{
				// Get the item, which is currently under the mouse
				OutlookBarCategoryItem item = GetItemFromPoint (point);
				
				
				// Hover is removed from every item except the one under the point, which keeps at
				// most one hovered item.
				foreach ( OutlookBarCategoryItem itemTmp in _category.Items )
				{
					if ( itemTmp != item  )
					{
						if ( (itemTmp.ItemState & OutlookBarCategoryItem.ItemStates.MouseOver ) != 0 )
						{
							// Remove the "MouseOver" state
							itemTmp.ItemState = itemTmp.ItemState ^ OutlookBarCategoryItem.ItemStates.MouseOver;

							// Add a pixel around to values when invalidating,
							// because maybe the item was higlighted and cannot be deleted otherwise
							int iAdd = _category._itemDistance;
							Rectangle	invalidateRect = new Rectangle ( itemTmp.Bounds.Left, itemTmp.Bounds.Top-iAdd,itemTmp.Bounds.Width,itemTmp.Bounds.Height+(2*iAdd));
							invalidateRect.Offset(0,_scrollPosition);
							_control.Invalidate(invalidateRect,true);
						}
					}
				}
				if ( item  != null )
				{
					if ( (item.ItemState & OutlookBarCategoryItem.ItemStates.MouseOver ) == 0 )
					{
						item.ItemState = item.ItemState | OutlookBarCategoryItem.ItemStates.MouseOver; // Add the "MouseOver" state

						// Add a pixel around to values when invalidating,
						// because maybe the item was higlighted and cannot be deleted otherwise
						int iAdd = _category._itemDistance;
						Rectangle	invalidateRect = new Rectangle ( item.Bounds.Left, item.Bounds.Top-iAdd,item.Bounds.Width,item.Bounds.Height+(2*iAdd));
						invalidateRect.Offset(0,_scrollPosition);
						_control.Invalidate(invalidateRect,true);
					}
				}

			} // SetMouseOverStateForPoint

			private void OnButtonMouseMove ( object sender, MouseEventArgs e )
			{
				Point location = _button.PointToScreen ( new Point ( e.X, e.Y ) );
				// Title dragging is only offered when the owning bar allows it.
				if ( _outlookBar.CategoryDragEnabled == true && ( e.Button & MouseButtons.Left ) != 0 ) // Is draggin enabled ?
				{
					// Is there a real drag ?
					if ( DragDetect(_button.Handle,location) )
					{
						// Fire an event that the title is to be dragged
						FireButtonDrag(_button);
					}
				}
			} // OnButtonMouseMove

			/// <summary>
			/// Is called each time the mouse leaves the control
			/// </summary>
			private void OnMouseLeave ( object sender, EventArgs e )
			{
				// Clear the "MouseOver" state for each item
				Point position = _control.PointToClient(Cursor.Position);
				SetMouseOverStateForPoint(position);

			} // OnMouse

			/// <summary>
			/// Activates or deactivates the scrolling buttons
			/// </summary>
			private void ValidateScrollButtonStatesAndPositions()
			{
				//----------------------------
				//           Set Up		
				//----------------------------
				// Is upscrolling possible ?
				_btnScrollUp.Enabled = IsUpScrollingPosible();

				// Is Scrolling possible ?
				_btnScrollUp.Visible =  HasScrollRange();
				
				// Set its position
				_btnScrollUp.Location = new Point (
					_control.ClientRectangle.Right- 25, 
					_control.ClientRectangle.Top+5);
				
				_btnScrollUp.Size = new Size (20,20);
				
				//----------------------------
				//           Set down		
				//----------------------------
				// Is downscrolling possible ?
				_btnScrollDown.Enabled = IsDownScrollingPosible();

				// Is Scrolling possible ?
				_btnScrollDown.Visible = HasScrollRange();
				
				// Set Position
				_btnScrollDown.Location = new Point (
					_control.ClientRectangle.Right- 25, 
					_control.ClientRectangle.Bottom- 25);
				
				_btnScrollDown.Size = new Size (20,20);

			} // ValidateScrollButtonStatesAndPositions

			/// <summary>
			/// Checks if we have scroll-range or not
			/// </summary>
			private bool HasScrollRange()
			{
				// This compares the last item's unscrolled bottom with the visible height, so it
				// stays true while scrolled.
				if ( _category.ItemsInternal.Count > 0 )
				{
					// The last item is taken as the lowest one, which holds because RearrangeItems
					// stacks items in list order.
					OutlookBarCategoryItem item = _category.ItemsInternal[_category.Items.Count-1];
				
					if ( item.Bounds.Bottom > _control.ClientRectangle.Bottom ) // Are there items under the visible area of the contromonl ?
						return true;
				}
				return false;

			} // HasScrollRange

			/// <summary>
			/// Checks if down scrolling is posible
			/// </summary>
			private bool IsDownScrollingPosible()
			{
				// The last item is being displayed ?
				if ( _category.ItemsInternal.Count > 0 )
				{
					OutlookBarCategoryItem item = _category.ItemsInternal[_category.Items.Count-1];
				
					// Example: a visible bottom of 200 and a last item bottom of 260 allow
					// scrolling until _scrollPosition reaches -60.
					if ( _control.ClientRectangle.Bottom < item.Bounds.Bottom + _scrollPosition ) // Is the last item displayed ?
						return true;
					else
						return false;
				}
				else
					return false;

			} // IsDownScrollingPosible

			/// <summary>
			/// Checks if up scrolling is posible i.e. if there are
			/// items that are above the visible area of the control
			/// </summary>
			private bool IsUpScrollingPosible()
			{
				// is there a range for scrolling ?
				if ( _category.ItemsInternal.Count > 0 )
				{	
					// are there items above the visible area ?
					if ( _scrollPosition < 0 )
						return true;
					else
						return false;
				}
				else
					return false;

			} // IsScrollingPosible

			/// <summary>
			/// Scrolls the control to the specified steps point 
			/// </summary>
			private  void ScrollDown(int Steps)
			{
				// is the last item the last displayed item ?
				OutlookBarCategoryItem item = _category.ItemsInternal[_category.Items.Count-1];
				
				if ( _control.ClientRectangle.Bottom < item.Bounds.Bottom + _scrollPosition ) // Is the last item displayed ?
				{
					// decrease the scrollposition in case that the control height has not reached yet the bottom of the last item
					_scrollPosition-= Steps;
				}

				// Assign the minmum value
				if ( _control.ClientRectangle.Bottom > item.Bounds.Bottom + _scrollPosition ) 
				{
					// decrease the scrollposition in case that the control height has not reached yet 
					_scrollPosition = _control.ClientRectangle.Bottom - item.Bounds.Bottom;
				}
				_control.Invalidate();
				
				// Adapt the status of the scrollbutton if needed
				ValidateScrollButtonStatesAndPositions();

			} // ScrollDown()

			/// <summary>
			/// Scrolls up the control
			/// </summary>
			private void ScrollUp ( int steps)
			{
				// Are the some height differecenes of the controls and its boundings
				if ( _scrollPosition < 0 )
				{
					_scrollPosition+= steps;
				}
				// Assing the minimum value
				if ( _scrollPosition > 0 )
				{
					_scrollPosition = 0;
				}
				_control.Invalidate();

				// Adapt the status of the scrollbutton if needed
				ValidateScrollButtonStatesAndPositions();

			} // ScrollUp

			/// <summary>
			/// Is raised by the scroll-down button and scrolls
			/// the control down if possible
			/// </summary>
			private void OnScrollDown(ScrollBarButton sender, System.EventArgs e)
			{
				if ( IsDownScrollingPosible() == true )
				{
					// Each button click moves 10 px.
					ScrollDown(10);
				}
			} // OnScrollDown event

			/// <summary>
			/// Is raised by the scroll-up button and scrolls
			/// the control up if possible
			/// </summary>
			private void OnScrollUp ( ScrollBarButton sender, System.EventArgs e)
			{
				if ( IsUpScrollingPosible() == true )
				{
					ScrollUp(10);
				}
			} // OnScrollUp event

			/// <summary>
			/// Makes it possible to use the scrollwheel to scroll the control.
			/// Uses the Windows - mechanism to set the number of lines to 
			/// to scroll
			/// </summary>
			private void OnMouseWheel(object sender, MouseEventArgs e)
			{
				// The system "lines per notch" setting is used directly as pixels, so a setting of
				// 3 scrolls 3 px per notch.
				int scrollLines = SystemInformation.MouseWheelScrollLines;
				// A delta of zero is treated as scrolling up.
				if ( e.Delta < 0 ) // Scroll down
				{	
					if ( IsDownScrollingPosible() == true )
					{
						ScrollDown( scrollLines );
					}
				}
				else	// Scroll up
				{
					if ( IsUpScrollingPosible() == true )
					{
						ScrollUp ( scrollLines );
					}
				}
			} // OnMouseWheel

			private void CategoryControlBackColorChanged(object sender, EventArgs e)
			{
				// The brush follows the child control's BackColor. Changing it forces a repaint,
				// because OnPaintControl fills the area with this brush.
				_brushBackGround = new SolidBrush ( _control.BackColor );
				Invalidate ();

			} // CategoryControlBackColorChanged

			#endregion // privateMethods

		} // CategoryControl helper class
	}
}
