/*
 * Base for UCP callback controllers. It holds one required tracer, set once at construction, for
 * subclasses to use.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Core.Shared.Ucp.Services.TwoFactor;

public abstract class UcpCallbackController
{
    protected UcpCallbackController(ComponentTracer tracer)
    {
        Tracer = Guard.EnsureArgumentIsNotNull(tracer);
    }

    protected ComponentTracer Tracer { get; }
}
