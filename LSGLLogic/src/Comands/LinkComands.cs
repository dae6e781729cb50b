using LSGLLogicInterfaces;
using LSGLLogicInterfaces.LSGLUndoInterfaces;

namespace LSGLLogic
{
	/// <summary>
	/// Links an out-point to an in-point that is not linked yet; then tells the post-creation
	/// visitors and command listeners.
	/// </summary>
	internal class AddLinkComand : AllComands, IAddLinkComand
	{
		private OutPoint _outPoint;
		private InPoint _inPoint;
		private Link _link;
		private int _index;

		internal AddLinkComand( IOutPoint outPoint, IInPoint inPoint )
			: base( outPoint != null ? outPoint.GetElement().GetLayout() : null )
		{
			_outPoint = outPoint as OutPoint;
			_inPoint = inPoint as InPoint;
		}

		internal IElement OutElement
		{
			get { return _outPoint.Element; }
		}

		internal IElement InElement
		{
			get { return _inPoint.Element; }
		}

		public ILink Add()
		{
			return (ILink)Do();
		}

		protected override ComandResult SpecializedValidate()
		{
			if( _outPoint == null || _inPoint == null )
				return Failed( "The points do not belong to this logic." );
			Layout layout = (Layout)Layout;
			if( !layout.Contains( _outPoint.Element ) || !layout.Contains( _inPoint.Element ) )
				return Failed( "Both elements must be in the same layout." );
			if( _inPoint.IsLinked() )
				return Failed( string.Format( "The input {0} is already linked.", _inPoint ) );
			return Ask( v => v.CanBeLinked( _outPoint, _inPoint ) );
		}

		protected override object SpecializedDo()
		{
			Layout layout = (Layout)Layout;
			_link = new Link( layout.NewId(), _outPoint, _inPoint );
			layout.InsertLink( _link );
			return _link;
		}

		protected override void OnDone()
		{
			LogicRegistry.FirePostCreation( _link );
		}

		public override void Undo()
		{
			_index = ( (Layout)Layout ).RemoveLink( _link );
		}

		public override void Redo()
		{
			( (Layout)Layout ).InsertLink( _link, _index );
		}

		/// <summary>
		/// The link cannot come back once another step has linked its in-point or deleted one of
		/// its elements.
		/// </summary>
		public override bool RedoConflictsWith( IUndoable other )
		{
			AddLinkComand add = other as AddLinkComand;
			if( add != null && add._inPoint == _inPoint )
				return true;
			return Deletes( other, _outPoint.Element ) || Deletes( other, _inPoint.Element );
		}
	}

	/// <summary>
	/// Deletes a link: tells the command listeners and pre-deletion visitors while the link is
	/// still intact, then removes it.
	/// </summary>
	internal class DeleteLinkComand : AllComands
	{
		private Link _link;
		private int _index;

		internal DeleteLinkComand( ILink link )
			: base( link != null ? link.GetOutElement().GetLayout() : null )
		{
			_link = link as Link;
		}

		protected override ComandResult SpecializedValidate()
		{
			if( _link == null || !( (Layout)Layout ).Contains( _link ) )
				return Failed( "The link is not in the layout." );
			return Ok();
		}

		protected override object SpecializedDo()
		{
			LogicRegistry.FirePreDeletion( _link );
			_index = ( (Layout)Layout ).RemoveLink( _link );
			return null;
		}

		public override void Undo()
		{
			( (Layout)Layout ).InsertLink( _link, _index );
		}

		public override void Redo()
		{
			_index = ( (Layout)Layout ).RemoveLink( _link );
		}

		/// <summary>
		/// The link cannot be deleted again once another step has deleted it or one of its elements.
		/// </summary>
		public override bool RedoConflictsWith( IUndoable other )
		{
			DeleteLinkComand delete = other as DeleteLinkComand;
			if( delete != null && delete._link == _link )
				return true;
			return Deletes( other, _link.GetOutElement() ) || Deletes( other, _link.GetInElement() );
		}
	}

	/// <summary>
	/// Inverts a point or takes its inversion back.
	/// </summary>
	internal class SetPointInversionComand : AllComands
	{
		private ElementPoint _point;
		private bool _inverted;
		private bool _formerInverted;

		internal SetPointInversionComand( IElementPoint point, bool inverted )
			: base( point != null ? point.GetElement().GetLayout() : null )
		{
			_point = point as ElementPoint;
			_inverted = inverted;
		}

		protected override ComandResult SpecializedValidate()
		{
			if( _point == null )
				return Failed( "The point does not belong to this logic." );
			return Ask( v => v.CanSetPointInversion( _point, _inverted ) );
		}

		protected override object SpecializedDo()
		{
			_formerInverted = _point.Inverted;
			_point.Inverted = _inverted;
			return null;
		}

		public override void Undo()
		{
			_point.Inverted = _formerInverted;
		}

		public override void Redo()
		{
			_point.Inverted = _inverted;
		}
	}
}
