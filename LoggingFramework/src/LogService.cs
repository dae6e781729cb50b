namespace LoggingFramework
{
	/// <summary>
	/// The log of the running plug-in; set at start-up, set back to null at shut-down.
	/// </summary>
	public static class LogService
	{
		private static ILogger s_log;

		public static ILogger Log
		{
			get { return s_log ?? Logger.Null; }
			set { s_log = value; }
		}
	}
}
