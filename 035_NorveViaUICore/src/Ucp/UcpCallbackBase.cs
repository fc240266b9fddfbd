/*
 * Gives UCP callbacks a shared tracer and a type-name label for their messages.
 */
using System;
using NorveVia.UI.Core.Eka;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Core.Ucp {
	/// <summary>
	/// Base class for implementations of the UCP callbacks.
	/// </summary>
	public abstract class UcpCallbackBase : CallbackBase {
		protected static readonly ComponentTracer Tracer = ComponentTracer.Get(CoreTraceComponents.UcpCallbacks);

		protected void TraceInfo(String message) {
			// The prefix is the hash code, a dot and the runtime type name. The message follows
			// the type name with no separator.
			Tracer.TraceInformation($"{GetHashCode()}. {this}{message}");
		}

		public override string ToString() => GetType().Name;
	}
}
