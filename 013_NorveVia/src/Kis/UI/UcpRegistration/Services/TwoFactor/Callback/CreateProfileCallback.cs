/*
 * Gives profile creation its own callback type; all behavior comes from
 * BaseProfileCompletionCallback.
 */
using NorveVia.UI.Core.Ucp;

namespace NorveVia.Kis.UI.UcpRegistration.Services.TwoFactor.Callback
{
	public sealed class CreateProfileCallback : BaseProfileCompletionCallback
	{
		public CreateProfileCallback(IUcpProfileCompletionCallback callback) : base(callback)
		{
		}
	}
}
