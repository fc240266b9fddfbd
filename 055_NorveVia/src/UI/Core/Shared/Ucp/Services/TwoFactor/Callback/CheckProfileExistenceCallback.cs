/*
 * Profile-completion callback with no behaviour of its own; tracing and forwarding come from
 * BaseProfileCompletionCallback.
 */
namespace NorveVia.UI.Core.Shared.Ucp.Services.TwoFactor.Callback
{
    public sealed class CheckProfileExistenceCallback : BaseProfileCompletionCallback
    {
        public CheckProfileExistenceCallback(IUcpProfileCompletionCallback callback)
            : base(callback)
        {
        }
    }
}
