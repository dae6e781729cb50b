/*
 * Builds the plug-in's file loggers and the silent fallback logger. Each entry is filtered by
 * level, stamped with time and kind, and appended under a per-logger lock. Before appending, a
 * file that would pass its maximum size is cut down to its newest bytes. I/O and access errors are
 * swallowed.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace LoggingFramework
{
	/// <summary>
	/// Creates the loggers. A synchronized file logger appends to one file from any thread,
	/// creates the file's folder when it is missing and keeps the file within its maximum size.
	/// </summary>
	public static class Logger
	{
		/// <summary>
		/// With a null path every Write returns at once and IsInfoLogOn is false, so this logger
		/// discards everything.
		/// </summary>
		internal static readonly ILogger Null = new FileLogger( null, 0 );

		public static ILogger CreateSynchronizedFileLogger( string path, long maxFileSize )
		{
			return new FileLogger( path, maxFileSize );
		}

		private class FileLogger : ILogger
		{
			private readonly string _path;
			private readonly long _maxFileSize;
			private readonly object _lock = new object();
			/// <summary>
			/// TraceLevel grows with detail (Error &lt; Info &lt; Verbose), so an entry is written
			/// only if its level is at most this one; by default verbose traces are dropped.
			/// </summary>
			private TraceLevel _level = TraceLevel.Info;

			public FileLogger( string path, long maxFileSize )
			{
				_path = path;
				_maxFileSize = maxFileSize;
			}

			public void LogException( Exception e ) { Write( TraceLevel.Error, "EXCEPTION", e.ToString() ); }
			public void LogError( string message ) { Write( TraceLevel.Error, "ERROR", message ); }
			public void LogInfo( string message ) { Write( TraceLevel.Info, "INFO", message ); }
			public void LogVerbose( string message ) { Write( TraceLevel.Verbose, "VERBOSE", message ); }
			public bool IsInfoLogOn() { return _path != null && _level >= TraceLevel.Info; }
			public void SetLogLevel( TraceLevel level ) { _level = level; }

			private void Write( TraceLevel level, string kind, string message )
			{
				if( _path == null || level > _level )
					return;
				byte[] entry = Encoding.UTF8.GetBytes( string.Format( "{0:yyyy-MM-dd HH:mm:ss.fff} {1} {2}{3}",
					DateTime.Now, kind, message, Environment.NewLine ) );
				// Serializes trimming and appending between threads that share this logger.
				lock( _lock )
				{
					try
					{
						string folder = Path.GetDirectoryName( Path.GetFullPath( _path ) );
						if( !Directory.Exists( folder ) )
							Directory.CreateDirectory( folder );
						byte[] kept = new byte[0];
						if( File.Exists( _path ) && new FileInfo( _path ).Length + entry.Length > _maxFileSize )
						{
							// Drop the oldest half so that the file stays within its maximum size.
							byte[] old = File.ReadAllBytes( _path );
							// Keeps the newest bytes so the file plus the entry fit in half the
							// maximum: with a maximum of 1000, an entry of 100 and a 950-byte
							// file, the last 400 bytes stay.
							long keep = Math.Max( 0, Math.Min( old.Length, _maxFileSize / 2 - entry.Length ) );
							kept = new byte[keep];
							Array.Copy( old, old.Length - keep, kept, 0, keep );
							File.WriteAllBytes( _path, kept );
						}
						// An entry bigger than the whole maximum is dropped, and an existing file
						// has already been emptied above.
						if( entry.Length > _maxFileSize )
							return;
						using( FileStream stream = new FileStream( _path, FileMode.Append, FileAccess.Write, FileShare.Read ) )
							stream.Write( entry, 0, entry.Length );
					}
					catch( IOException )
					{
					}
					catch( UnauthorizedAccessException )
					{
					}
				}
			}
		}
	}
}
