using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// The start-up support classes that a C++/CLI module carries beside its global functions.
namespace CrtImplementationDetails
{
	// Holds one GCHandle to the message of the start-up step under way.
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct LanguageSupport
	{
	}

	internal enum Progress
	{
		NotStarted,
		Started,
		Finished
	}

	// Names this module for GetThisModuleHandle.
	internal class ThisModule
	{
	}

	[Serializable]
	internal class ModuleLoadException : Exception
	{
		internal ModuleLoadException(string message)
			: base(message)
		{
		}

		internal ModuleLoadException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}

	[Serializable]
	internal class ModuleLoadExceptionHandlerException : ModuleLoadException
	{
		internal Exception NestedException { get; }

		internal ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException)
			: base(message, innerException)
		{
			NestedException = nestedException;
		}
	}

	// Runs the module's unload handlers, last added first, when the domain unloads; the default
	// domain is never unloaded, so there they run at process exit.
	internal sealed class ModuleUninitializer
	{
		internal static readonly ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

		private readonly Stack handlers = new Stack();

		private ModuleUninitializer()
		{
			AppDomain.CurrentDomain.DomainUnload += SingletonDomainUnload;
			if (AppDomain.CurrentDomain.IsDefaultAppDomain())
			{
				AppDomain.CurrentDomain.ProcessExit += SingletonDomainUnload;
			}
		}

		internal void AddHandler(EventHandler handler)
		{
			lock (handlers)
			{
				handlers.Push(handler);
			}
		}

		private void SingletonDomainUnload(object source, EventArgs arguments)
		{
			lock (handlers)
			{
				foreach (EventHandler handler in handlers)
				{
					handler(source, arguments);
				}
			}
		}
	}
}
