/*
 * Profile creation callback that relies entirely on its base class to trace and forward success
 * and error results.
 */
using NorveVia.UI.Core.Ucp;

namespace NorveVia.UI.Core.Shared.Ucp.Services.TwoFactor.Callback;

public sealed class CreateProfileCallback: BaseProfileCompletionCallback
{
   public CreateProfileCallback(IUcpProfileCompletionCallback callback) : base(callback)
   {
   }
}
