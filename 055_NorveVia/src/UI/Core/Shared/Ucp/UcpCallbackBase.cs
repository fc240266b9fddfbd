/*
 * Base for UCP callbacks. It uses the UcpCallbacks tracer and prefixes each message with the
 * instance's hash code and name, so entries from one callback can be told apart.
 */
namespace NorveVia.UI.Core.Shared.Ucp;

using NorveVia.UI.Core.Eka;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Log;

public abstract class UcpCallbackBase
    : CallbackBase
{
    protected UcpCallbackBase()
        : base(ComponentTracer.Get(CoreTraceComponents.UcpCallbacks))
    {
    }

    /// <summary>
    /// The prefix is the hash code followed by ToString(), which returns the runtime type name
    /// unless a subclass overrides it.
    /// </summary>
    protected void TraceInfo(string message) => Tracer.TraceInformation($"{this.GetHashCode()}. {this}{message}");

    protected void TraceWarning(string message) => Tracer.TraceWarning($"{this.GetHashCode()}. {this}{message}");

    public override string ToString()
    {
        return GetType().Name;
    }
}
