using System;

namespace DownloadComponent
{
	/// <summary>
	/// Definitions for HAWK program and function calls.
	/// </summary>
	public class HawkDefinitions
	{
		/// <summary>
		/// Only these return codes are named here; a download counts as complete only on
		/// HAWK_S_EXECUTE_FINAL, so callers compare against it rather than S_OK alone.
		/// </summary>
		internal class HawkHresults
		{
			/// <summary>
			/// Successfully Completed
			/// </summary>
			public static readonly uint S_OK = 0;
			/// <summary>
			/// Returned for a query that is successful but returns no information
			/// </summary>
			public static readonly uint S_FALSE = 1;
			/// <summary>
			/// Security problem. E_ACCESSDENIED is equivalent to E_ABORT
			/// </summary>
			public static readonly uint E_ABORT = 0x80004004;

			/// <summary>
			/// This is the "best" warning to check for after a Download. Only this warning means that
			/// the ram image has been downloaded; any other warning indicates that the download should
			/// be repeated
			/// </summary>
			public static readonly uint HAWK_S_EXECUTE_FINAL = 0x42b01;

			/// <summary>
			/// Device is from a different manufacturer
			/// </summary>
			public static readonly uint HAWK_E_INCOMPATIBLE_MANUFACTURER = 0xC0042B13;
			/// <summary>
			/// This device cannot handle requested program
			/// </summary>
			public static readonly uint HAWK_E_INCOMPATIBLE_TARGET_MASK = 0xC0042B02;
			/// <summary>
			/// The device already has a program loaded, but it is a different program
			/// </summary>
			public static readonly uint HAWK_E_DIFFERENT_PROGRAM_LOADED = 0xC0042B15;
		}

		
		/// <summary>
		/// The interface procedure flags.  The dwFlags parameter in the HawkInterfaceProcedure is
		/// composed of these flags.
		/// </summary>
		[FlagsAttribute]
			public enum ProcedureFlags
		{
			/// <summary>
			/// Program loading is done by Application
			/// </summary>
			Application = 0x000000FF,
			/// <summary>
			/// Download of parameter via parameter procedure e.g. parameter
			/// procedures 0x10 or 0x20
			/// </summary>
			Parameters = 0x00000001,
			/// <summary>
			/// Downloads group communication tables e.g. V2 workflow (E$openGroupAddr, ...)
			/// Interface procedure flags should not be used in a V2 driver
			/// </summary>
			GroupCommunication = 0x00000002, // V2!!
			/// <summary>
			/// Downloads polling tables
			/// </summary>
			PollingCommunication = 0x00000004, // V2!!
			/// <summary>
			/// Allow manual writing to the lock objects
			/// </summary>
			Lock = 0x00000100,
			/// <summary>
			/// Allow direct access to the Network Layer Parameter
			/// </summary>
			Network = 0x00FF0000,
			/// <summary>
			/// Individual Address either via ADDR primitives or via programming
			/// parameter E$programIndividualAddr
			/// </summary>
			IndividualAddress = 0x00010000,
			/// <summary>
			/// DomainAddress can be readout or written the way the IndividualAddress
			/// </summary>
			DomainAddress = 0x00030000,
			/// <summary>
			/// All that set the FrequencyChannel flag don not have to be repeaters
			/// The reason is that only repeaters can forward a frequency channel
			/// </summary>
			FrequencyChannel = 0x00040000,
			/// <summary>
			/// If these bits are set it is possible modify the repeater mode (Manual/Auto)
			/// and the repeaters frequencies.
			/// </summary>
			RepeaterConfig = 0x00080000,
			/// <summary>
			/// If the HawkAsyncInterfaceProcedure should be executed instead of the
			/// synchronous one
			/// </summary>
			Async = 0x00100000,
			/// <summary>
			/// Several members are multi-bit masks, not single bits: Application covers 0xFF, so it
			/// also contains Parameters, GroupCommunication and PollingCommunication, and Network
			/// covers 0xFF0000; testing a flag needs (flags &amp; mask) == mask.
			/// </summary>
			DeviceInProgrammingMode = 0x02000000,
		}
	}
}
