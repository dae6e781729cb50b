// Stand-in for the host's IDalralioDom library: the check state a device's ParametersLoaded flag takes
// (GraphicLayoutController.SaveLayout marks the parameters as not checked after each save).
namespace IDalralioDom
{
	public enum CheckStates
	{
		NotChecked = 0
	}
}
