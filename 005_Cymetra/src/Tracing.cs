/*
 * Sends diagnostic text to the Android debug log under one shared tag, and times operations.
 * StartTimer logs its message and returns a TraceTimer that records the current time. That timer's
 * trace methods later add the elapsed milliseconds or seconds, measured from that start.
 */
using System;
using System.Diagnostics;

namespace Cymetra
{
	public static class Tracing
	{
		/// <summary>
		/// Tag passed to every Android log call in this class.
		/// </summary>
		static private string ID = "Vanity";

		public static void Trace (string msg)
		{
		}
		
		public static void TraceNoLinefeed (string msg)
		{
		}
		
		public static void TraceNoLinefeed (string format, params object[] args)
		{
		}

		public static void Trace (string format, params object[] args)
		{
			// The format follows string.Format rules, so unmatched braces or too few arguments
			// throw FormatException before anything is logged.
			Android.Util.Log.Debug (ID, string.Format(format, args));
		}

		public static void Write(string msg)
		{
			Android.Util.Log.Debug (ID, msg);
		}
		
		public static void WriteNoLinefeed (string msg)
		{
			Android.Util.Log.Debug (ID, msg);
		}

		public static void WriteNoLinefeed (string format, params object[] args)
		{
			Android.Util.Log.Debug (ID, string.Format(format, args));
		}

		public static void Write (string format, params object[] args)
		{
			Android.Util.Log.Debug (ID, string.Format(format, args));
		}

		public static void TraceException (Exception ex, string title = "")
		{
			// Logs only the exception's Message, with no stack trace. When title is left empty,
			// the line reads "Exception caught : " followed by the message.
			Android.Util.Log.Debug (ID, string.Format("Exception caught {0}: {1}", title, ex.Message));
		}

		public static void TraceBUG (string msg)
		{
			Android.Util.Log.Debug (ID, "BUG: " + msg);
		}

		public static void TraceBUG (string format, params object[] args)
		{
			TraceBUG (string.Format (format, args));
		}

		public static void TraceDispose (string className, string extra = "")
		{
		}

		/// <summary>
		/// The message is logged first, so the timer's start time is taken after the log call
		/// returns.
		/// </summary>
		public static TraceTimer StartTimer (string msg)
		{
			Trace (msg);
			return new TraceTimer ();
		}

		public static TraceTimer StartTimer (string format, params object[] args)
		{
			Trace (format, args);
			return new TraceTimer ();
		}
	}

	public class TraceTimer
	{
		DateTime _startTime;

		internal TraceTimer ()
		{
			_startTime = DateTime.Now;
		}

		public void TraceElapsedMilliseconds (string msg)
		{
			Tracing.TraceNoLinefeed (msg);
			Tracing.Trace (" (took {0}ms)", ElapsedMilliseconds);
		}

		public void TraceElapsedMilliseconds (string format, params object[] args)
		{
			TraceElapsedMilliseconds (string.Format (format, args));
		}

		public void TraceElapsedSeconds (string msg)
		{
			Tracing.TraceNoLinefeed (msg);
			Tracing.Trace (" (took {0}s)", ElapsedSeconds);
		}

		public void TraceElapsedSeconds (string format, params object[] args)
		{
			TraceElapsedSeconds (string.Format (format, args));
		}

		public double ElapsedMilliseconds {
			// Each read subtracts the start from DateTime.Now, so the value keeps growing. For
			// example, a start 1.25 s ago gives 1250 here and 1.25 from ElapsedSeconds.
			get { return (DateTime.Now - _startTime).TotalMilliseconds; }
		}

		public double ElapsedSeconds {
			get { return (DateTime.Now - _startTime).TotalSeconds; }
		}
	}
}
