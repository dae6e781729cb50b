using System;
using System.Drawing;

namespace OutlookBar
{
	/// <summary>
	/// Data for one clickable entry of a category: text, image, state and the bounds assigned
	/// during layout.
	/// </summary>
	public class OutlookBarCategoryItem
	{
		// states of a category item
		[Flags()]
		internal enum ItemStates
		{
			None = 0,
			Selected = 1,
			MouseOver = 2
		}

		// delegate for TextChanged handling
		internal delegate void TextChangedHandler(OutlookBarCategoryItem sender, string newText);

		// eventhandler, propagated to parent Category
		internal TextChangedHandler TextChanged;

		/// <summary>
		/// "UserDefinedData" to be used by the developer
		/// </summary>
		private object _userDefinedData;

		private string _text;
		private Image _normalImage;
		private Rectangle _rect;
		private OutlookBarCategory _category;

		private bool _selected = false;
		private ItemStates _state = ItemStates.None;
		private Font _font = new Font("Arial",8);

		private static int s_itemBorderWidth = 3;

		/// <summary>
		/// Constructor to be used by the developer
		/// </summary>
		/// <param name="text"></param>
		/// <param name="normalImage"></param>
		public OutlookBarCategoryItem(string text, Image normalImage)
		{
			_text = text;
			_normalImage = normalImage;
		}

		/// <summary>
		/// Registers the parent category
		/// </summary>
		/// <param name="category"></param>
		internal void SetCategory(OutlookBarCategory category)
		{
			_category = category;
		}

		/// <summary>
		/// Calculates the required size of the item depending on the layout-type of the parent category
		/// </summary>
		/// <param name="graphics"></param>
		/// <param name="widthControl"></param>
		/// <param name="layouttype"></param>
		/// <returns></returns>
		internal Size CalculateItemSize(Graphics graphics, int widthControl, CategoryLayoutTypes layouttype)
		{
			// The usable width leaves a border on each side; e.g. a 150 px control gives 150 - 2*3
			// = 144 px for content.
			int maxWidth = widthControl - 2 * s_itemBorderWidth;

			Size ret = new Size(maxWidth,0);
			
			switch (layouttype)
			{
				case CategoryLayoutTypes.TextRight:
					// Text wraps in the width left beside the 16 px small icon plus a 2 px gap, so
					// 144 - 18 = 126 px.
					SizeF textSize = graphics.MeasureString(_text, _font, maxWidth - 18, StringFormat.GenericDefault);
					Size imageSize = new Size(16,16); //small icon size
					
					// The row is as tall as the taller of text and icon, so a single short line
					// still gets 16 px.
					if(textSize.Height > imageSize.Height) ret = new Size(maxWidth, textSize.ToSize().Height);
					else ret = new Size(maxWidth, imageSize.Height);
					break;

				case CategoryLayoutTypes.TextBelowImage:
					SizeF textSizeStacked = graphics.MeasureString(_text, _font, maxWidth, StringFormat.GenericDefault);
					Size imageSizeStacked;
					
					// Without an image the stacked layout still reserves a 32x32 slot, keeping
					// empty items the same height as large-icon items.
					if(_normalImage != null) imageSizeStacked = _normalImage.Size;
					else imageSizeStacked = new Size(32,32);
					
					// Image height, a 3 px gap, then the wrapped text height; e.g. 32 + 3 + 13 =
					// 48 before the border is added.
					ret = new Size(maxWidth, imageSizeStacked.Height + 3 + textSizeStacked.ToSize().Height);
					break;
							
			}
			
			//add border to height and width
			ret += new Size(2 * s_itemBorderWidth, 2 * s_itemBorderWidth);
			// Both dimensions grow by 6, so the width returned is the full control width again.
			return ret;
		}

		/// <summary>
		/// Fires the TextChanged event
		/// </summary>
		/// <param name="newText"></param>
		private void FireTextChanged(string newText)
		{
			if(TextChanged != null)
				TextChanged(this, newText);
		}

		public object UserDefinedData
		{
			get{return _userDefinedData;}
			set{_userDefinedData = value;}
		}

		public string Text
		{
			get{return _text;}
			set
			{
				_text = value;
				// Fires on every assignment, even when the text is unchanged, so the parent
				// category can re-measure.
				FireTextChanged(value);
			}
		}

		public Image NormalImage
		{
			get{return _normalImage;}
			set{_normalImage = value;}
		}
	
		public bool Selected
		{
			get{return _selected;}
			set{_selected = value;}
		}

		internal ItemStates ItemState
		{
			get{return _state;}
			set{_state = value;}
		}

		internal Rectangle Bounds
		{
			get{return _rect;}
			set{_rect = value;}
		}

		internal Font Font
		{
			set
			{
				// A null font would make MeasureString fail in CalculateItemSize.
				if (value == null)
					throw new ArgumentNullException("Font", "only valid fonts are allowed");

				_font = value;
			}
			get{return _font;}
		}

		public OutlookBarCategory OutlookBarCategory
		{
			get{return _category;}
		}

		internal static Size ItemBorderSize
		{
			get
			{
				// Same total border that CalculateItemSize adds, 6 px in each dimension.
				return new Size(2 * s_itemBorderWidth, 2 * s_itemBorderWidth);
			}
		}


		
	}
}
