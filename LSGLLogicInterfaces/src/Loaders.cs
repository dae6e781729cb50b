namespace LSGLLogicInterfaces
{
	/// <summary>
	/// Reads a layout from and writes it to its store.
	/// </summary>
	public interface ILayoutLoader
	{
		ILayout Load();
		void Save( ILayout layout );
	}

	/// <summary>
	/// Reads the building blocks from their store.
	/// </summary>
	public interface ITemplateLoader
	{
		IBuildingBlocks Load();
	}
}
