/*
 * Event argument types that carry the category or item involved in a selection change or a drag.
 * The two selection-changing types hold the outgoing and incoming selection plus a writable Cancel
 * flag, which starts false and which handlers can set for the raising code to read.
 */
using System;

namespace OutlookBar
{
	public class SelectionChangingEventArgs : EventArgs
	{
		private OutlookBarCategory _olditem;
		private OutlookBarCategory _newitem;
		private bool _cancel = false;

		/// <summary>
		/// The arguments arrive new-then-old, so CurrentItem returns the second argument and
		/// NewItem the first.
		/// </summary>
		public SelectionChangingEventArgs(OutlookBarCategory newitem, OutlookBarCategory olditem)
		{
			_olditem = olditem;
			_newitem = newitem;
		}
	
		public bool Cancel
		{
			get{return _cancel;}
			set{_cancel = value;}
		}
		
		/// <summary>
		/// The selection as it is before the change, not the one being moved to.
		/// </summary>
		public OutlookBarCategory CurrentItem
		{
			get
			{
				return _olditem;
			}
		}

		public OutlookBarCategory NewItem
		{
			get
			{
				return _newitem;
			}
		}
	}

	public class ItemSelectionChangingEventArgs : EventArgs
	{
		private OutlookBarCategoryItem _olditem;
		private OutlookBarCategoryItem _newitem;
		private bool _cancel = false;

		/// <summary>
		/// Same new-then-old argument order as SelectionChangingEventArgs.
		/// </summary>
		public ItemSelectionChangingEventArgs(OutlookBarCategoryItem newitem, OutlookBarCategoryItem olditem)
		{
			_olditem = olditem;
			_newitem = newitem;
		}

		public OutlookBarCategoryItem CurrentItem
		{
			get
			{
				return _olditem;
			}
		}

		public OutlookBarCategoryItem NewItem
		{
			get
			{
				return _newitem;
			}
		}

		public bool Cancel
		{
			get{return _cancel;}
			set{_cancel = value;}
		}
	}

	/// <summary>
	/// Event arguments for the drag event
	/// </summary>
	public class CategoryItemDragEventArgs : EventArgs
	{
		private OutlookBarCategory _category;
		private OutlookBarCategoryItem _item;
		
		public CategoryItemDragEventArgs(OutlookBarCategory category, OutlookBarCategoryItem item)
		{
			_category = category;
			_item = item;
		}

		public OutlookBarCategory Category
		{
			get{return _category;}
		}

		public OutlookBarCategoryItem CategoryItem
		{
			get{return _item;}
		}
		
	}
}
