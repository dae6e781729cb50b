// Stand-in for the host's OLE undo library (OCIdlImp): the host's undo manager as the plug-in reaches
// it through the object model (DomRoot service "UndoManager"), and the host's parent undo unit, which
// the plug-in creates with new. Only the members the code uses are declared.
namespace OCIdlImp
{
	public enum UNDO_STACKS
	{
		US_UNDO = 1
	}

	public interface IOleUndoManager
	{
		void Enable(int fEnable);
	}

	/// <summary>A parent undo unit; the plug-in creates one and keeps it.</summary>
	public class UndoParentClass
	{
	}
}
