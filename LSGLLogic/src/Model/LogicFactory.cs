using LSGLLogicInterfaces;

namespace LSGLLogic
{
	/// <summary>
	/// Makes empty layouts; the layout made last is the registry's last loaded layout.
	/// </summary>
	public class LogicFactory : ILogicFactory
	{
		public ILayout CreateLayout()
		{
			Layout layout = new Layout();
			LogicRegistry.LastLoadedLayout = layout;
			return layout;
		}
	}
}
