/*
 * An exception type that carries only a message and is marked serializable.
 */
using System;

namespace NorveVia.UI.Core
{
	[Serializable]
	public class DevelopmentStateException : Exception
	{
		public DevelopmentStateException(string message)
			: base(message)
		{
		}
	}
}
