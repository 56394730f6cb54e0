/*
 * Event data naming an invoked method and its arguments as name-value strings.
 */
using System;
using System.Collections.Generic;

namespace Cymetra
{
	public class MethodInvokedEventArgs : EventArgs
	{
		public string MethodName { get; internal set; }

		public Dictionary<string, string> Arguments { get; internal set; }

		public MethodInvokedEventArgs (string methodName, Dictionary<string, string> arguments)
		{
			MethodName = methodName;
			Arguments = arguments;
		}

		/// <summary>
		/// Arguments stays null here, so handlers must check it before use.
		/// </summary>
		public MethodInvokedEventArgs (string methodName)
                        : this (methodName, null)
		{
		}
	}
}
