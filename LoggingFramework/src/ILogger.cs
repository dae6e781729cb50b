using System;
using System.Diagnostics;

namespace LoggingFramework
{
	/// <summary>
	/// A log that the plug-ins write to: exceptions, errors, information and verbose traces.
	/// </summary>
	public interface ILogger
	{
		void LogException( Exception e );
		void LogError( string message );
		void LogInfo( string message );
		void LogVerbose( string message );
		bool IsInfoLogOn();
		void SetLogLevel( TraceLevel level );
	}
}
