// Stand-in for the host's download library (InteropHawk): the procedure interpreter, whose class id
// heads every procedure stream, and the host's standard image builder (see StdDeviceCreateImageClass.cs).
using System.Runtime.InteropServices;

namespace InteropHawk
{
	[Guid("3633ECA7-1F13-47CD-B652-8B040D62F022")]
	public class Adm1InterpreterClass
	{
	}
}
