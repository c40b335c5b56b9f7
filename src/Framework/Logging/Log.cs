using System;
using System.Diagnostics;

namespace BrariVan.Utility.Common.Logging
{
	/// <summary>
	/// Writes the library's log messages to System.Diagnostics.Trace.
	/// </summary>
	public static class Log
	{
		public static void Debug(string format, params object[] args)
		{
			Trace.WriteLine(string.Format(format, args), "Debug");
		}

		public static void Error(string message)
		{
			Trace.TraceError(message);
		}

		public static void Warn(Exception exception)
		{
			Trace.TraceWarning(exception.ToString());
		}
	}
}
