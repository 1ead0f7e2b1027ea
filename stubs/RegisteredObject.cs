// Stand-in for the PowerBuilder runtime's RegisteredObject, which the host application provides.
// The host's side registers a handler for an object's event; TriggerEvent hands the value to it.
using System;
using System.Collections.Generic;

namespace PowerBuilder
{
	public static class RegisteredObject
	{
		private static Dictionary<(string, string), Func<string, int>> _handlers = new Dictionary<(string, string), Func<string, int>>();

		public static void RegisterEvent(string objectName, string eventName, Func<string, int> handler)
		{
			_handlers[(objectName, eventName)] = handler;
		}

		/// <summary>
		/// Returns what the registered handler returns, -1 when none is registered.
		/// </summary>
		public static int TriggerEvent(string objectName, string eventName, string value)
		{
			if (_handlers.TryGetValue((objectName, eventName), out Func<string, int> handler))
				return handler(value);
			return -1;
		}
	}
}
