/*
 * Supporting types for module startup: a three-step progress marker, an opaque 8-byte
 * LanguageSupport, and load exceptions whose handler variant also keeps the exception raised while
 * handling. It also has a singleton that subscribes to ProcessExit when first used and then runs
 * the handlers added to it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace CrtImplementationDetails
{
	internal enum Progress
	{
		NotStarted,
		Started,
		Finished
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct LanguageSupport
	{
	}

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

	internal class ModuleLoadExceptionHandlerException : ModuleLoadException
	{
		internal Exception NestedException;

		internal ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException)
			: base(message, innerException)
		{
			NestedException = nestedException;
		}
	}

	internal class ModuleUninitializer
	{
		internal static ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

		private readonly Stack<EventHandler> handlers = new Stack<EventHandler>();

		private ModuleUninitializer()
		{
			AppDomain.CurrentDomain.ProcessExit += SingletonDomainUnload;
		}

		internal void AddHandler(EventHandler handler)
		{
			lock (handlers)
			{
				handlers.Push(handler);
			}
		}

		/// <summary>
		/// Handlers run last-added first, each popped before it runs, so a later ProcessExit finds
		/// none left. The lock keeps other threads from adding handlers during the run.
		/// </summary>
		private void SingletonDomainUnload(object sender, EventArgs e)
		{
			lock (handlers)
			{
				while (handlers.Count != 0)
				{
					handlers.Pop()(sender, e);
				}
			}
		}
	}

	internal class ThisModule
	{
	}
}
