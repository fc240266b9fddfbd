/*
 * Profile-existence check callback that adds nothing to the success and error forwarding of its
 * base class.
 */
using NorveVia.UI.Core.Ucp;

namespace NorveVia.UI.Core.Shared.Ucp.Services.TwoFactor.Callback;

public sealed class CheckProfileExistenceCallback: BaseProfileCompletionCallback
{
   public CheckProfileExistenceCallback(IUcpProfileCompletionCallback callback) : base(callback)
   {
   }
}
