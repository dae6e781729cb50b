using ApplicationController;
using LSGLLogicInterfaces;

namespace VallaVel
{
	/// <summary>
	/// Controller of the worksheet editor: a worksheet has only the name and number every
	/// element has, which StandardController edits and commits.
	/// </summary>
	public class WorksheetParameterEditorController : StandardController
	{
		public WorksheetParameterEditorController(IElement element) : base(element)
		{
		}

		protected override void SpecializedCommit()
		{
		}
	}
}
