/*
 * Gives the profile-existence check its own callback type; all behavior comes from
 * BaseProfileCompletionCallback.
 */
using NorveVia.UI.Core.Ucp;

namespace NorveVia.Kis.UI.UcpRegistration.Services.TwoFactor.Callback
{
	public sealed class CheckProfileExistenceCallback : BaseProfileCompletionCallback
	{
		public CheckProfileExistenceCallback(IUcpProfileCompletionCallback callback) : base(callback)
		{
		}
	}
}
