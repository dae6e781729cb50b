/*
 * A Panel that stacks OutlookBarCategory controls vertically. Categories up to and including the
 * active one are laid out from the top, the ones after it are pinned to the bottom edge, and the
 * active one stretches to fill the gap. Adding or removing a category goes through the inner
 * CategoryCollection, rewires the category's click and drag events, and recomputes the layout.
 * Clicking an inactive category's button starts an AnimationController, whose timer raises
 * NextStep events that shift tops and heights bit by bit, and then a Finished event that swaps the
 * active flags, lays everything out again and raises SelectionChanged. While _animationController
 * is non-null, further clicks are ignored, so only one animation runs at a time.
 */
using System;
using System.Collections;
using System.Windows.Forms;


namespace OutlookBar
{
	/// <summary>
	/// Zusammenfassung für OutlookBar.
	/// </summary>
	public class OutlookBar : System.Windows.Forms.Panel
	{
		/// <summary>
		/// Handler signatures for the bar's public events. CategoryDragHandler receives the dragged
		/// category as sender, not the bar.
		/// </summary>
		public delegate void CategoryAddedHandler( object sender, OutlookBarCategory newitem );
		public delegate void SelectionChangingHandler( object sender, SelectionChangingEventArgs args );
		public delegate void SelectionChangedHandler( object sender, OutlookBarCategory newitem );
		public delegate void CategoryRemovedHandler( object sender, OutlookBarCategory item );
		public delegate void CategoryDragHandler( OutlookBarCategory sender, System.EventArgs args );
		public delegate void CategoryItemDragHandler( OutlookBar sender, CategoryItemDragEventArgs dragArgs );
		public event CategoryAddedHandler CategoryAdded;
		public event SelectionChangingHandler SelectionChanging;
		public event SelectionChangedHandler SelectionChanged;
		public event CategoryRemovedHandler CategoryRemoved;
		public event CategoryDragHandler CategoryDrag;
		public event CategoryItemDragHandler CategoryItemDrag;
		/// <summary>
		/// Upper bound for AnimationSpeed. The controller's timer interval is 100 - speed * 3 ms,
		/// so 20 gives 40 ms per step and 0 gives 100 ms.
		/// </summary>
		private static int s_maxAnimationSpeed = 20;
		private CategoryCollection _categories;
		private bool _categoryDragEnabled = false;
		private int _animationSpeed = s_maxAnimationSpeed;
		private AnimationTypes _animationType = AnimationTypes.SlowFast;
		
		public OutlookBar()
		{
			// The collection keeps a reference to this bar so that Add can set each category's
			// Parent to it.
			_categories = new CategoryCollection( this );
			// Lower categories are placed relative to ClientRectangle.Bottom, so every resize must
			// redo the layout.
			SizeChanged += new EventHandler( this.OnSizeChanged);
		}

		#region public methods
		/// <summary>
		/// The added category always becomes the active one and the previously active one is
		/// deactivated. If the category is already in the collection, Add skips storing it, but it
		/// is still activated and the layout is redone.
		/// </summary>
		public void AddCategory( OutlookBarCategory category )
		{
			_categories.Add( category );
			OutlookBarCategory activeCat = GetCurrentActiveCategory();
			if( activeCat != null )
			{
				activeCat.SetInactive();
			}
			category.SetActive();
			// Removing each handler before adding it leaves exactly one subscription even when the
			// same category is added twice, because removing a handler that is not subscribed has
			// no effect.
			category.ButtonClick -= new OutlookBarCategory.ButtonClickHandler( OnButtonClick );
			category.ButtonClick += new OutlookBarCategory.ButtonClickHandler( OnButtonClick );
			category.CategoryDrag -= new OutlookBarCategory.CategoryDragHandler( OnCategoryDrag );
			category.CategoryDrag += new OutlookBarCategory.CategoryDragHandler( OnCategoryDrag );
			category.ItemDrag -= new OutlookBarCategory.ItemDragHandler( OnCategoryItemDrag );
			category.ItemDrag += new OutlookBarCategory.ItemDragHandler( OnCategoryItemDrag );
			RepositionCategories();
			FireItemAdded( category );
		}

		/// <summary>
		/// Does nothing if the category is not in the collection. The index is read before removal
		/// so that a replacement active category can be chosen from the same slot.
		/// </summary>
		public void RemoveCategory( OutlookBarCategory category )
		{
			if( _categories.Contains( category ) )
			{
				int indexOfCategory = _categories.IndexOf( category );

				_categories.Remove( category );
				// Detaches the control from this panel, since Add had set its Parent.
				category.Parent = null;
				category.ButtonClick -= new OutlookBarCategory.ButtonClickHandler( OnButtonClick );
				category.CategoryDrag -= new OutlookBarCategory.CategoryDragHandler( OnCategoryDrag );
				category.ItemDrag -= new OutlookBarCategory.ItemDragHandler( OnCategoryItemDrag );
				if( category.Active )
					ActiveNewCategoryAfterCurrentActiveIsRemoved( indexOfCategory );
				RepositionCategories();
				FireItemRemoved( category );
			}
		}

		#endregion

		#region private methods
		/// <summary>
		/// After the removal, the category that followed the removed one now occupies its index.
		/// Example with four categories: removing the active one at index 1 activates the old index
		/// 2, which is now at 1. Removing the active one at index 3 leaves Count == 3, so index 2,
		/// the new last one, is activated. If the collection is empty, no category becomes active.
		/// </summary>
		private void ActiveNewCategoryAfterCurrentActiveIsRemoved( int indexOfRemovedCategory )
		{
			if( _categories.Count > 0 )
			{
				if( indexOfRemovedCategory == 0 )
				{
					_categories[ 0 ].SetActive();
				}
				else if( indexOfRemovedCategory == _categories.Count ) // last index 
				{
					_categories[ _categories.Count - 1 ].SetActive();
				}
				else
				{
					_categories[ indexOfRemovedCategory ].SetActive();
				}
			}
		}

		#endregion
		#region public properties
		public bool CategoryDragEnabled
		{
			set
			{
				_categoryDragEnabled = value;
			}
			get
			{
				return _categoryDragEnabled;
			}
		}
		/// <summary>
		/// Returned as the base type because CategoryCollection is private. AddCategory and
		/// RemoveCategory are what wire up events and layout.
		/// </summary>
		public CollectionBase Categories
		{
			get
			{
				return _categories;
			}
		}
		public int AnimationSpeed
		{
			get
			{
				return _animationSpeed;
			}
			set
			{
				// Values from 0 through 20 inclusive are accepted. Anything else throws and leaves
				// the current speed unchanged.
				if( value < 0 || value > s_maxAnimationSpeed )
				{
					throw new ArgumentOutOfRangeException( _animationSpeed.ToString(), value, 
						string.Format( "Valid value are in the range of 0 to {0}", s_maxAnimationSpeed ) );
				}
				_animationSpeed = value;
			}
		}

		public AnimationTypes AnimationType
		{
			set
			{
				_animationType = value;
			}
			get
			{
				return _animationType;
			}
		}
		#endregion
		#region fire methods
		/// <summary>
		/// Each Fire method checks for null so that nothing is raised when there are no
		/// subscribers.
		/// </summary>
		private void FireItemAdded( OutlookBarCategory item )
		{
			if( CategoryAdded != null )
			{
				CategoryAdded( this, item );
			}
		}
		private void FireSelectionChanging( OutlookBarCategory newitem, OutlookBarCategory olditem )
		{
			if( SelectionChanging != null )
			{
				SelectionChanging( this, new SelectionChangingEventArgs( newitem, olditem ) );
			}
		}
		private void FireSelectionChanged( OutlookBarCategory newitem )
		{
			if( SelectionChanged != null )
			{
				SelectionChanged( this, newitem );
			}
		}
		private void FireItemRemoved( OutlookBarCategory item )
		{
			if( CategoryRemoved != null )
			{
				CategoryRemoved( this, item );
			}
		}
		/// <summary>
		/// The category itself is passed as sender, matching CategoryDragHandler.
		/// </summary>
		private void FireCategoryDrag( OutlookBarCategory category )
		{
			if( CategoryDrag != null )
			{
				CategoryDrag( category, new System.EventArgs() );
			}
		}
		private void FireCategoryItemDrag( OutlookBarCategory category, OutlookBarCategoryItem item )
		{
			if( CategoryItemDrag != null )
			{
				CategoryItemDrag( this, new CategoryItemDragEventArgs( category, item ) );
			}
		}


 		#endregion
		#region repositioning of categories using control.Top/Control.Height
		/// <summary>
		/// Example: a 300 px high bar with three 25 px buttons and the second one active.
		/// GetPositionOfFirstDownCategory returns 300 - 25 = 275. Category 0 gets top 0 and height
		/// 25. Category 1 gets top 25, and its height is 275 - 50 + 25 = 250. Category 2 gets top
		/// 275. If no category is active, the first loop gives every category its button height and
		/// the second loop does nothing.
		/// </summary>
		private void RepositionCategories()
		{
			OutlookBarCategory activeCat = GetCurrentActiveCategory();
			IEnumerator enumerator = _categories.GetEnumerator();
			int topPosition = 0;
			int topPosOfLowerCategories = GetPositionOfFirstDownCategory();

			// reposition upper categories until active category is reached
			while( enumerator.MoveNext() )
			{
				OutlookBarCategory category = (OutlookBarCategory) enumerator.Current;
				category.TopPosition = topPosition;
				topPosition += category.ButtonHeight;

				if( category == activeCat ) 
				{
					// contol size of active category
					category.ControlHeight = topPosOfLowerCategories - topPosition + category.ButtonHeight;
					break;
				}
				else
				{
					category.ControlHeight = category.ButtonHeight;
				}
			}
			// reposition lower categories
			while( enumerator.MoveNext() )
			{
				// reposition lower categories
				OutlookBarCategory category = (OutlookBarCategory) enumerator.Current;
				// Lower categories are stacked downward starting from the computed bottom-anchored
				// position.
				category.TopPosition = topPosOfLowerCategories;
				topPosOfLowerCategories += category.ButtonHeight;
			}
		}
		/// <summary>
		/// Skips past the active category, then sums the button heights of every category after it
		/// and subtracts that from the bottom edge. With no active category, the first loop
		/// exhausts the enumerator and the result is ClientRectangle.Bottom.
		/// </summary>
		private int GetPositionOfFirstDownCategory()
		{
			OutlookBarCategory activeCat = GetCurrentActiveCategory();
			int heightOfCategories = 0;
			IEnumerator enumerator = _categories.GetEnumerator();
			while( enumerator.MoveNext() )
			{
				if( (OutlookBarCategory) enumerator.Current == activeCat )
				{
					break;
				}
			}
			while( enumerator.MoveNext() )
			{
				heightOfCategories += ((OutlookBarCategory) enumerator.Current).ButtonHeight;
			}
			return ClientRectangle.Bottom - heightOfCategories;
		}
		/// <summary>
		/// Returns the first category whose Active flag is set, or null if none is.
		/// </summary>
		private OutlookBarCategory GetCurrentActiveCategory()
		{
			foreach( OutlookBarCategory category in _categories )
			{
				if( category.Active ) 
				{
					return category;
				}
			}
			return null;
		}



		#endregion
		#region collection
		/// <summary>
		/// Category list that ignores duplicate references and sets Parent on each category it
		/// adds.
		/// </summary>
		private class CategoryCollection : CollectionBase
		{
			OutlookBar _outlookbar;
			public CategoryCollection( OutlookBar bar )
			{
				if( bar == null )
				{
					throw new ArgumentNullException(  "OutlookBar", "parent outlook bar tryed to set to null" );
				}
				_outlookbar = bar;
			}
			public void Add( OutlookBarCategory newitem )
			{
				// Membership is checked by reference, so adding the same instance again silently
				// does nothing.
				if( ! ItemExists( newitem ) )
				{
					newitem.Parent = _outlookbar;
					InnerList.Add( newitem );
				}
			}
			public void Remove( OutlookBarCategory item )
			{
				if( ItemExists( item ) )
				{
					InnerList.Remove( item );
				}
			}

			public int IndexOf( OutlookBarCategory category )
			{
				return InnerList.IndexOf( category );
			}

			public bool Contains( OutlookBarCategory category )
			{
				return InnerList.Contains( category );
			}

			

			/// <summary>
			/// Casts the stored object back to a category. An index out of range throws from the
			/// inner list.
			/// </summary>
			internal OutlookBarCategory this[ int index ]
			{
				get
				{
					return (OutlookBarCategory) InnerList[ index ];
				}
			}
			private bool ItemExists( OutlookBarCategory item )
			{
				foreach( OutlookBarCategory outlookCategory in InnerList )
				{
					if( outlookCategory == item ) 
					{
						return true;
					}
				}
				return false;
			}

			public OutlookBar OutlookBar
			{
				get
				{
					return _outlookbar;
				}
			}

		}
		#endregion
		#region private comnponent initialiser
		/// <summary>
		/// Enables double-buffered user painting and hooks OnPaint to the Paint event.
		/// </summary>
		private void InitializeComponent()
		{
			// use double buffering to avoid flickering
			SetStyle( ControlStyles.DoubleBuffer, true );
			SetStyle( ControlStyles.UserPaint, true );
			SetStyle( ControlStyles.AllPaintingInWmPaint, true );
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
		}
		private void OutlookBar_Load(object sender, System.EventArgs e)
		{

		}
		#endregion
		#region EventHandler
		/// <summary>
		/// Clicks are ignored while an animation is running. Clicking the already active category
		/// does nothing. SelectionChanging is raised before the animation starts, and
		/// SelectionChanged is raised only when it finishes.
		/// </summary>
		private void OnButtonClick( object sender, OutlookBarCategory category )
		{
			if( _animationController != null )
			{
				return;
			}
			OutlookBarCategory activeCategory = GetCurrentActiveCategory();
			if( (Object) activeCategory != (Object) category )
			{
				FireSelectionChanging( category, activeCategory );
				AnimateSelectionChange( category, activeCategory );
			}
		}
		private void AnimateSelectionChange( OutlookBarCategory newCategory , OutlookBarCategory oldCategory )
		{
			if( oldCategory == newCategory )
			{
				throw new ArgumentException( "new and old category must differ!" );
			}
			// The animation moves up when the new category lies after the old one in the list: the
			// categories in between slide up while the new category's area opens.
			bool moveUp = _categories.IndexOf( oldCategory ) < _categories.IndexOf( newCategory );
			if( moveUp )
			{
				AnimateMoveUp( oldCategory, newCategory );
			}
			else
			{
				AnimateMoveDown( oldCategory, newCategory );
			}
			
		}
		private void AnimateMoveUp( OutlookBarCategory oldCategory, OutlookBarCategory newCategory )
		{
			// The distance to animate is the old category's content area, meaning its height below
			// the button. For example, a height of 250 with a 25 px button gives 225 px. Handlers
			// are attached before Start so that the first tick is not missed.
			int totalOffset = oldCategory.ControlHeight - oldCategory.ButtonHeight;
			_animationController = new AnimationController( oldCategory, newCategory, _animationType, _animationSpeed, totalOffset, true );
			_animationController.Finished += new AnimationController.FinishedEventHandler( OnAnimationControllerFinished );
			_animationController.NextStep += new AnimationController.NextStepEventHandler( OnAnimationControllerNextStep );
			_animationController.Start();
		}

		private void AnimateMoveDown( OutlookBarCategory oldCategory, OutlookBarCategory newCategory )
		{
			int totalOffset = oldCategory.ControlHeight - oldCategory.ButtonHeight;
			_animationController = new AnimationController( oldCategory, newCategory, _animationType, _animationSpeed, totalOffset, false );
			_animationController.Finished += new AnimationController.FinishedEventHandler( OnAnimationControllerFinished );
			_animationController.NextStep += new AnimationController.NextStepEventHandler( OnAnimationControllerNextStep );
			_animationController.Start();
		}

		/// <summary>
		/// Keeps the bottom-anchored layout in step with the panel size.
		/// </summary>
		private void OnSizeChanged( object sender, EventArgs e )
		{
			RepositionCategories();
		}
		/// <summary>
		/// Category drags are forwarded only when CategoryDragEnabled is set.
		/// </summary>
		private void OnCategoryDrag( OutlookBarCategory category, System.EventArgs args )
		{
			if( _categoryDragEnabled )
			{
				FireCategoryDrag( category );
			}
		}
		/// <summary>
		/// Item drags are forwarded whenever there are subscribers, regardless of
		/// CategoryDragEnabled.
		/// </summary>
		private void OnCategoryItemDrag( OutlookBarCategory category, OutlookBarCategoryItem item )
		{
			if( CategoryItemDrag != null )
			{
				CategoryItemDrag( this, new CategoryItemDragEventArgs( category, item ) );
			}
		}
		#endregion
		#region AnimationController
		/// <summary>
		/// Non-null only while an animation is running. OnButtonClick relies on this, and
		/// OnAnimationControllerFinished resets it.
		/// </summary>
		private AnimationController _animationController;
		/// <summary>
		/// The timer raises this event on a thread-pool thread, so the call is re-sent through
		/// Invoke onto the control's UI thread before any control is touched.
		/// </summary>
		private void OnAnimationControllerFinished( AnimationController sender, AnimationController.AnimationEventArgs e )
		{
			if( InvokeRequired )
			{
				Invoke( new AnimationController.FinishedEventHandler( OnAnimationControllerFinished ), new object[] { sender, e } );
				return;
			}
			// After the active flags are swapped, RepositionCategories snaps every category to its
			// exact final layout, regardless of how the step amounts added up.
			e.OldCategory.SetInactive();
			e.NewCategory.SetActive();
			RepositionCategories();
			FireSelectionChanged( e.NewCategory );
			_animationController = null;
		}
		/// <summary>
		/// Moving up: the old category shrinks by Amount, every category strictly between old and
		/// new moves up by Amount, and the new category moves up and grows by Amount. Moving down,
		/// where the new category is above: the categories from the old one back to just after the
		/// new one move down, the old one shrinks and the new one grows. The total height stays
		/// constant in both cases.
		/// </summary>
		private void OnAnimationControllerNextStep( AnimationController sender, AnimationController.AnimationEventArgs e )
		{
			if( InvokeRequired )
			{
				Invoke( new AnimationController.NextStepEventHandler( OnAnimationControllerNextStep ), new object[] { sender, e } );
				return;
			}
			try
			{
				if( e.MoveUp )
				{
					e.OldCategory.ControlHeight -= e.Amount;
					
					for( int i = _categories.IndexOf( e.OldCategory ) + 1; i < _categories.IndexOf( e.NewCategory ); i++ )
					{
						OutlookBarCategory shiftCategory = _categories[ i ];
						shiftCategory.TopPosition -= e.Amount;
					}
					e.NewCategory.TopPosition -= e.Amount;
					e.NewCategory.ControlHeight += e.Amount;
				}
				else
				{
					for( int i = _categories.IndexOf( e.OldCategory ); i > _categories.IndexOf( e.NewCategory ); i-- )
					{
						OutlookBarCategory shiftCategory = _categories[ i ];
						shiftCategory.TopPosition += e.Amount;
					}

					e.OldCategory.ControlHeight -= e.Amount;
					e.NewCategory.ControlHeight += e.Amount;
				}
			}
			catch( Exception x )
			{
				MessageBox.Show( x.Message );
			}
		}

		/// <summary>
		/// Drives the animation with a one-shot timer. Each tick raises either NextStep or
		/// Finished, and the timer is restarted only after a step, so ticks never overlap and the
		/// timer stops once Finished is raised.
		/// </summary>
		internal class AnimationController
		{
			#region private fields
			/// <summary>
			/// Step width in pixels for the first tick of every animation.
			/// </summary>
			private static double s_startStepWidth = 3;
			private OutlookBarCategory _oldCategory;
			private OutlookBarCategory _newCategory;
			private AnimationTypes _type;
			private bool _moveUp;
			private double _currentStepWidth = 3;
			/// <summary>
			/// Pixels moved so far, compared against _totalRange to decide when to finish.
			/// </summary>
			private int _currentPosition = 0;
			#endregion

			private int _totalRange = 0;
			private System.Timers.Timer _timer = new System.Timers.Timer();
			#region eventhandling
			public delegate void NextStepEventHandler( AnimationController sender, AnimationEventArgs e );
			public delegate void FinishedEventHandler( AnimationController sender, AnimationEventArgs e );
			public event NextStepEventHandler NextStep;
			public event FinishedEventHandler Finished;
			public class AnimationEventArgs : EventArgs
			{
				private OutlookBarCategory _oldCategory;
				private OutlookBarCategory _newCategory;
				private int _amount;
				private bool _moveUp = false;

				public AnimationEventArgs( OutlookBarCategory oldCategory, OutlookBarCategory newCategory, int amount, bool moveUp )
				{
					_amount = amount;
					_moveUp = moveUp;
					_newCategory = newCategory;
					_oldCategory = oldCategory;
				}

				public OutlookBarCategory OldCategory
				{
					get
					{
						return _oldCategory;
					}
				}
				public OutlookBarCategory NewCategory
				{
					get
					{
						return _newCategory;
					}
				}
				public int Amount
				{
					get
					{
						return _amount;
					}
				}
				public bool MoveUp
				{
					get
					{
						return _moveUp;
					}
				}
			}
			#endregion
			#region public methods
			public AnimationController( OutlookBarCategory oldCategory, OutlookBarCategory newCategory, AnimationTypes type, int animationspeed, int totalRange, bool moveUp )
			{
				_moveUp = moveUp;
				_oldCategory = oldCategory;
				_newCategory = newCategory;
				_type = type;
				_totalRange = totalRange;
				_timer.AutoReset = false;
				// Example: speed 20 gives a 40 ms interval and speed 0 gives 100 ms.
				_timer.Interval = 100 - ( animationspeed * 3 );
				_currentStepWidth = s_startStepWidth;
				_timer.Elapsed += new System.Timers.ElapsedEventHandler( this.OnElapsed );
			}
			public void Start()
			{
				_currentPosition = 0;
				_timer.Start();
			}
			#endregion
			/// <summary>
			/// Trace for SlowFast with a range of 225: the amounts are 3, 13, 60, and then 273
			/// reduced by the 124 overshoot to 149, which sums to 225. The next tick sees position
			/// &gt;= range and raises Finished. With None the width stays 3. A range of 0 finishes
			/// on the first tick.
			/// </summary>
			private void OnElapsed( Object sender, System.Timers.ElapsedEventArgs e )
			{
				if( _currentPosition >= _totalRange )
				{
					RaiseFinishedEvent();
				}
				else
				{
					_currentPosition += (int) _currentStepWidth;
					int amount = ( int ) _currentStepWidth;
					if( _currentPosition > _totalRange )
					{
						// Trims the last step so that the amounts raised add up to exactly
						// _totalRange.
						amount -= ( _currentPosition - _totalRange );
					}
					RaiseNextStepEvent( amount );
					CalculateNextStapWidthForAnimationType();
					_timer.Start();
				}
			}
			/// <summary>
			/// Sets the width for the next tick. SlowFast multiplies it by 4.5 each time, and None
			/// leaves it unchanged.
			/// </summary>
			private void CalculateNextStapWidthForAnimationType()
			{
				switch( _type )
				{
					case AnimationTypes.SlowFast: 
						_currentStepWidth *= 4.5;
						break;
					case AnimationTypes.FastSlow: 
						_currentStepWidth = _totalRange - ( _currentStepWidth * 4.5 );
						break;
					case AnimationTypes.None:
						break;
				}
			}
			private void RaiseNextStepEvent( int amount )
			{
				if( NextStep != null )
				{
					NextStep( this, new AnimationEventArgs( _oldCategory, _newCategory, amount, _moveUp ) );
				}
			}
			private void RaiseFinishedEvent()
			{
				if( Finished != null )
				{
					// Finished always carries an amount of 0. Only the categories and the
					// direction matter to its handler.
					Finished ( this, new AnimationEventArgs( _oldCategory, _newCategory, 0 , _moveUp ) );
				}
			}

		}


		#endregion
		#region painting
		public void OnPaint( object sender, System.Windows.Forms.PaintEventArgs e )
		{

		}
		#endregion
	}
}
