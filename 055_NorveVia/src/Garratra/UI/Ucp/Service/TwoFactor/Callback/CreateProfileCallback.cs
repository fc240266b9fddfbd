/*
 * Passes the UI-core profile completion callback straight to BaseProfileCompletionCallback and
 * adds no behaviour of its own.
 */
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using IUcpProfileCompletionCallback = NorveVia.UI.Core.Ucp.IUcpProfileCompletionCallback;

namespace NorveVia.Ksde.UI.Ucp.Service.TwoFactor.Callback
{
    public sealed class CreateProfileCallback : BaseProfileCompletionCallback
    {
        public CreateProfileCallback(IUcpProfileCompletionCallback callback)
            : base(callback)
        {
        }
    }
}
