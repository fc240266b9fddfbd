/*
 * Provides the callback for a profile-existence check. Forwarding of success and error comes
 * entirely from BaseProfileCompletionCallback.
 */
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Ucp;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Ksde.UI.Ucp.Service.TwoFactor.Callback
{
    public sealed class CheckProfileExistenceCallback : BaseProfileCompletionCallback
    {
        public CheckProfileExistenceCallback(IUcpProfileCompletionCallback callback)
            : base(callback)
        {
        }
    }
}
