/*
 * Adds nothing to BaseProfileCompletionCallback; profile-creation results reach the wrapped
 * callback unchanged.
 */
namespace NorveVia.UI.Core.Shared.Ucp.Services.TwoFactor.Callback
{
    public sealed class CreateProfileCallback : BaseProfileCompletionCallback
    {
        public CreateProfileCallback(IUcpProfileCompletionCallback callback)
            : base(callback)
        {
        }
    }
}
