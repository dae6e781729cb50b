using System;

namespace DownloadComponent
{
	/// <summary>
	/// Indicates that no free gatter is left.
	/// </summary>
	public class NoMoreFreeGatterException : Exception
	{
		/// <summary>
		/// Creates a new instance of the exception.
		/// </summary>
		public NoMoreFreeGatterException() {
		}
	}

	/// <summary>
	/// Indicates that an element has an invalid type.
	/// </summary>
	public class InvalidElementTypeException : Exception
	{
		/// <summary>
		/// Creates a new instance of the exception.
		/// </summary>
		public InvalidElementTypeException() {
		}
	}

	/// <summary>
	/// Indicates that too many gatters are used.
	/// </summary>
	public class TooManyGatterException : Exception
	{
		/// <summary>
		/// Creates a new instance of the exception.
		/// </summary>
		public TooManyGatterException() {
		}
	}

	/// <summary>
	/// Indicates that too many gates are used.
	/// </summary>
	public class TooManyGatesException : Exception
	{
		/// <summary>
		/// Creates a new instance of the exception.
		/// </summary>
		public TooManyGatesException() {
		}
	}

	/// <summary>
	/// Indicates that too many input elements are used.
	/// </summary>
	public class TooManyInElementsException : Exception
	{
		/// <summary>
		/// Creates a new instance of the exception.
		/// </summary>
		public TooManyInElementsException() {
		}
	}

	/// <summary>
	/// Indicates that too many output elements are used.
	/// </summary>
	public class TooManyOutElementsException : Exception
	{
		/// <summary>
		/// Creates a new instance of the exception.
		/// </summary>
		public TooManyOutElementsException() {
		}
	}

	/// <summary>
	/// Indicates that too many timers are used.
	/// </summary>
	public class TooManyTimersException : Exception
	{
		/// <summary>
		/// Creates a new instance of the exception.
		/// </summary>
		public TooManyTimersException() {
		}
	}

	/// <summary>
	/// Indicates that too many communication objects are used.
	/// </summary>
	public class TooManyCommObjectsException : Exception
	{
		/// <summary>
		/// Creates a new instance of the exception.
		/// </summary>
		public TooManyCommObjectsException() {
		}
	}

	/// <summary>
	/// Indicates that too many value comparators are used.
	/// </summary>
	public class TooManyValueComparatorsException : Exception
	{
		/// <summary>
		/// Creates a new instance of the exception.
		/// </summary>
		public TooManyValueComparatorsException() {
		}
	}

	/// <summary>
	/// Indicates that too many inputs of logical elements are used.
	/// </summary>
	public class TooManyLogicalElementInputsException : Exception
	{
		/// <summary>
		/// Creates a new instance of the exception.
		/// </summary>
		public TooManyLogicalElementInputsException() {
		}
	}
}
