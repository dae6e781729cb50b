/*
 * Builds each layout-changing command around its arguments without validating or running it;
 * nothing changes until the caller calls Validate() or Do() on the returned command.
 */
using LSGLLogicInterfaces;

namespace LSGLLogic
{
	/// <summary>
	/// Makes the commands that change a layout.
	/// </summary>
	public class LogicComandFactory : ILogicComandFactory
	{
		public IAddElementComand CreateAddElementComand( ILayout layout, IElementTemplate template )
		{
			return new AddElementComand( layout, template );
		}

		/// <summary>
		/// The clone command takes its template from the building blocks by the source's template
		/// id, or makes one from the source's points when there is none.
		/// </summary>
		public IAddElementComand CreateCloneElementCommand( ILayout layout, IElement element )
		{
			return new CloneElementComand( layout, element );
		}

		public IAddLinkComand CreateAddLinkComand( IOutPoint outPoint, IInPoint inPoint )
		{
			return new AddLinkComand( outPoint, inPoint );
		}

		/// <summary>
		/// A null or foreign element only fails when the command is validated, not here.
		/// </summary>
		public IComand CreateDeleteElementComand( IElement element )
		{
			return new DeleteElementComand( element );
		}

		public IComand CreateDeleteLinkComand( ILink link )
		{
			return new DeleteLinkComand( link );
		}

		public IComand CreateRenameElementComand( IElement element, string name )
		{
			return new RenameElementComand( element, name );
		}

		public IComand CreateSetParameterComand( IParameter parameter, string value )
		{
			return new SetParameterComand( parameter, value );
		}

		public IComand CreateSetPointInversionComand( IElementPoint point, bool inverted )
		{
			return new SetPointInversionComand( point, inverted );
		}
	}
}
