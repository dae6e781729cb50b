/*
 * Joins an out-point to an in-point under an id the layout hands out. Attach and Detach register
 * the link at both of its points, and the layout calls them when it inserts or removes the link,
 * so a link not yet inserted is in neither point's link list.
 */
using LSGLLogicInterfaces;

namespace LSGLLogic
{
	/// <summary>
	/// A link from an out-point to an in-point.
	/// </summary>
	internal class Link : ILink
	{
		private ulong _id;
		private OutPoint _outPoint;
		private InPoint _inPoint;

		public Link( ulong id, OutPoint outPoint, InPoint inPoint )
		{
			_id = id;
			_outPoint = outPoint;
			_inPoint = inPoint;
		}

		public ulong GetId()
		{
			return _id;
		}

		public IOutPoint GetOutPoint()
		{
			return _outPoint;
		}

		public IInPoint GetInPoint()
		{
			return _inPoint;
		}

		public IElement GetOutElement()
		{
			return _outPoint.Element;
		}

		public IElement GetInElement()
		{
			return _inPoint.Element;
		}

		internal void Attach()
		{
			_outPoint.AttachLink( this );
			_inPoint.AttachLink( this );
		}

		internal void Detach()
		{
			_outPoint.DetachLink( this );
			_inPoint.DetachLink( this );
		}

		public override string ToString()
		{
			return _outPoint + " -> " + _inPoint;
		}
	}
}
