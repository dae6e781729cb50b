/*
 * Checks the synchronized file logger: the default level writes info but not verbose, the level
 * can be raised and lowered at runtime, the missing "sub" folder is created on the first write,
 * and after 500 more lines the file stays within 4096 bytes while still holding the newest line.
 */
using System;
using System.Diagnostics;
using System.IO;
using LoggingFramework;
using Xunit;

namespace Tests
{
	public class LoggingTests
	{
		[Fact]
		public void FileLoggerWritesByLevelCreatesItsFolderAndStaysWithinItsBound()
		{
			string folder = Path.Combine( Path.GetTempPath(), "logtest" + Guid.NewGuid().ToString( "N" ) );
			string file = Path.Combine( folder, "sub", "plugin.log" );
			ILogger log = Logger.CreateSynchronizedFileLogger( file, 4096 );

			log.LogInfo( "info one" );
			log.LogVerbose( "verbose hidden" );
			log.SetLogLevel( TraceLevel.Verbose );
			log.LogVerbose( "verbose shown" );
			log.SetLogLevel( TraceLevel.Error );
			Assert.False( log.IsInfoLogOn() );
			log.LogInfo( "info hidden" );
			log.LogError( "error shown" );
			log.LogException( new InvalidOperationException( "boom" ) );

			string text = File.ReadAllText( file );
			Assert.Contains( "info one", text );
			Assert.Contains( "verbose shown", text );
			Assert.Contains( "error shown", text );
			Assert.Contains( "boom", text );
			// Every message that must be dropped contains "hidden", so this one check covers them
			// all.
			Assert.DoesNotContain( "hidden", text );

			for( int i = 0; i < 500; i++ )
				log.LogError( "line " + i );
			Assert.True( new FileInfo( file ).Length <= 4096 );
			Assert.Contains( "line 499", File.ReadAllText( file ) );
			Directory.Delete( folder, true );
		}
	}
}
