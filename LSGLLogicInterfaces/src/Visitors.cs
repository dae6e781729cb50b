namespace LSGLLogicInterfaces
{
	/// <summary>
	/// Called after an element or a link has been added by a command.
	/// </summary>
	public interface IPostCreationVisitor
	{
		void Visit( ILink newLink );
		void Visit( IElement newElement );
	}

	/// <summary>
	/// Called before an element or a link is deleted by a command, while it is still intact.
	/// </summary>
	public interface IPreDeletionVisitor
	{
		void VisitThis( ILink willBeDeleted );
		void VisitThis( IElement willBeDeleted );
	}

	/// <summary>
	/// Told about the commands that add and delete elements and links.
	/// </summary>
	public interface ICommandListener
	{
		void OnPostExecutedAddElement( IElement newElement );
		void OnPreExecutedDeleteElement( IElement willBeDeleted );
		void OnPostExecutedAddLink( ILink newLink );
		void OnPreExecutedDeleteLink( ILink willBeDeleted );
	}
}
