using System;
using System.Drawing;
using ApplicationController;
using LSGLLogicInterfaces;

namespace Tests
{
	/// <summary>
	/// Editing steps as the editor takes them: each one under its own undo marker.
	/// </summary>
	internal static class Editing
	{
		public static IElement Add( GraphicLayoutController controller, Guid templateId, int x )
		{
			controller.OpenUndoMarker( "add" );
			IElement element = controller.AddElementFromTemplate( LogicRegistry.BuildingBlocks.GetTemplate( templateId ), new Point( x, 40 ) ).LogicElement;
			controller.CommitUndoMarker();
			return element;
		}

		public static void Link( GraphicLayoutController controller, IOutPoint from, IInPoint to )
		{
			controller.OpenUndoMarker( "link" );
			controller.AddGraphicalLink( to, from );
			controller.CommitUndoMarker();
		}
	}
}
