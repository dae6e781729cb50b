namespace LSGLLogicInternalInterfaces
{
	/// <summary>
	/// A parameter whose value can be written directly, without a command, undo or validation.
	/// </summary>
	public interface IParameterInternal : LSGLLogicInterfaces.IParameter
	{
		new string Value { get; set; }
	}
}
