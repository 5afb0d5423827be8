using System;

namespace System.Runtime.CompilerServices
{
	/// <summary>
	/// Marks the method that the runtime runs when it loads the module; .NET Framework 4.8 does
	/// not declare this attribute, the compiler only looks for its name.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method, Inherited = false)]
	internal sealed class ModuleInitializerAttribute : Attribute
	{
	}
}

namespace CrtImplementationDetails
{
	/// <summary>
	/// Progress of a start-up or shutdown step of the module.
	/// </summary>
	internal static class Progress
	{
		internal enum State
		{
			NotStarted
		}
	}

	/// <summary>
	/// State of the module's native start-up.
	/// </summary>
	internal enum __enative_startup_state
	{
		__uninitialized
	}

	/// <summary>
	/// Eight bytes that hold a raw GCHandle value (see Module1.AllocGcHandle).
	/// </summary>
	internal struct NativeBlock8
	{
		internal long handle;
	}

	/// <summary>
	/// The start-up's support block: its first eight bytes hold the handle of the message that
	/// names the step under way.
	/// </summary>
	internal struct LanguageSupport
	{
		internal NativeBlock8 errorMessage;
	}

	/// <summary>
	/// A type of this module, through which the module's handle is found.
	/// </summary>
	internal static class ThisModule
	{
	}

	/// <summary>
	/// Thrown when the module fails to start; the message names the step that failed.
	/// </summary>
	internal sealed class ModuleLoadException : Exception
	{
		internal ModuleLoadException(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		/// <summary>
		/// What undoing the start-up threw after the first failure, which stays the inner exception.
		/// </summary>
		internal Exception NestedException { get; set; }
	}
}
