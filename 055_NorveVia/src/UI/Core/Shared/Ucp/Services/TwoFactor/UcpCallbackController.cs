/*
 * Base for UCP controllers that need a component tracer: the tracer is required at construction
 * and exposed to subclasses as Tracer.
 */
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Core.Shared.Ucp.Services.TwoFactor
{
    public abstract class UcpCallbackController
    {
        protected ComponentTracer Tracer { get; }

        protected UcpCallbackController(ComponentTracer tracer)
        {
            Tracer = Guard.EnsureArgumentIsNotNull(tracer);
        }
    }
}
