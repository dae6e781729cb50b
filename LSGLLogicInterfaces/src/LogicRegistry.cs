using System.Collections;

namespace LSGLLogicInterfaces
{
	/// <summary>
	/// The services of the logic model that the plug-in sets up at start-up, the layout loaded or
	/// created last, and the visitors and listeners the commands tell about added and deleted
	/// elements and links. Visitors are global and stay registered until cleared.
	/// </summary>
	public static class LogicRegistry
	{
		private static ArrayList s_postCreationVisitors = new ArrayList();
		private static ArrayList s_preDeletionVisitors = new ArrayList();
		private static ArrayList s_commandListeners = new ArrayList();

		public static ILogicFactory LogicFactory { get; set; }

		public static ILogicComandFactory LogicComandFactory { get; set; }

		public static IBuildingBlocks BuildingBlocks { get; set; }

		public static ILayout LastLoadedLayout { get; set; }

		/// <summary>
		/// The log of the running plug-in.
		/// </summary>
		public static LoggingFramework.ILogger Logger
		{
			get { return LoggingFramework.LogService.Log; }
		}

		public static void Register( IPostCreationVisitor visitor )
		{
			s_postCreationVisitors.Add( visitor );
		}

		public static void Register( IPreDeletionVisitor visitor )
		{
			s_preDeletionVisitors.Add( visitor );
		}

		public static void Register( ICommandListener listener )
		{
			s_commandListeners.Add( listener );
		}

		public static void ClearVisitors()
		{
			s_postCreationVisitors.Clear();
			s_preDeletionVisitors.Clear();
		}

		public static void ClearCommandListeners()
		{
			s_commandListeners.Clear();
		}

		// The commands tell the visitors and listeners through these; each works on a copy of its
		// list, so that a visitor may register others while it is told.

		internal static void FirePostCreation( IElement newElement )
		{
			foreach( IPostCreationVisitor visitor in s_postCreationVisitors.ToArray() )
				visitor.Visit( newElement );
			foreach( ICommandListener listener in s_commandListeners.ToArray() )
				listener.OnPostExecutedAddElement( newElement );
		}

		internal static void FirePostCreation( ILink newLink )
		{
			foreach( IPostCreationVisitor visitor in s_postCreationVisitors.ToArray() )
				visitor.Visit( newLink );
			foreach( ICommandListener listener in s_commandListeners.ToArray() )
				listener.OnPostExecutedAddLink( newLink );
		}

		internal static void FirePreDeletion( IElement willBeDeleted )
		{
			foreach( ICommandListener listener in s_commandListeners.ToArray() )
				listener.OnPreExecutedDeleteElement( willBeDeleted );
			foreach( IPreDeletionVisitor visitor in s_preDeletionVisitors.ToArray() )
				visitor.VisitThis( willBeDeleted );
		}

		internal static void FirePreDeletion( ILink willBeDeleted )
		{
			foreach( ICommandListener listener in s_commandListeners.ToArray() )
				listener.OnPreExecutedDeleteLink( willBeDeleted );
			foreach( IPreDeletionVisitor visitor in s_preDeletionVisitors.ToArray() )
				visitor.VisitThis( willBeDeleted );
		}
	}
}
