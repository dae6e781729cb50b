using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Tests
{
	/// <summary>
	/// Every form and the framework live on this one thread, as they would on the host's UI thread.
	/// </summary>
	internal static class Ui
	{
		private static readonly BlockingCollection<Action> s_queue = new BlockingCollection<Action>();

		static Ui()
		{
			Thread thread = new Thread( () => { foreach( Action action in s_queue.GetConsumingEnumerable() ) action(); } );
			thread.IsBackground = true;
			thread.SetApartmentState( ApartmentState.STA );
			thread.Start();
		}

		public static void Run( Action action )
		{
			Exception error = null;
			using( ManualResetEvent done = new ManualResetEvent( false ) )
			{
				s_queue.Add( () => { try { action(); } catch( Exception e ) { error = e; } finally { done.Set(); } } );
				done.WaitOne();
			}
			if( error != null )
				throw new Exception( "on the UI thread: " + error, error );
		}
	}
}
