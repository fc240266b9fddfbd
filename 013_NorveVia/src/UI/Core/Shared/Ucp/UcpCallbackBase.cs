using NorveVia.UI.Core.Eka;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Core.Shared.Ucp
{
    /// <summary>
    /// Base class for all UCP callback interface implementations
    /// </summary>
    public abstract class UcpCallbackBase : CallbackBase
    {
        /// <summary>
        /// Initializes new instance of <see cref="UcpCallbackBase"/>
        /// </summary>
        protected UcpCallbackBase()
            : base(new ComponentTracerParameters(CoreTraceComponents.UcpCallbacks))
        {
        }

        protected void TraceInfo(string message) => Tracer.TraceInformation($"{GetHashCode()}. {this}{message}");

        protected void TraceWarning(string message) => Tracer.TraceWarning($"{GetHashCode()}. {this}{message}");

        /// <inheritdoc />
        public override string ToString() => GetType().Name;
    }
}
