using System;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Services.Policy
{
	/// <summary>
	/// Hands the status bar the policy state of the registered policy state service. The service is
	/// resolved on first use, not when the proxy is built.
	/// </summary>
	public sealed class PolicyStateServiceProxy
	{
		private readonly Lazy<IPolicyStateService> _policyStateService;

		public PolicyStateServiceProxy(Func<IPolicyStateService> policyStateServiceFactory)
		{
			Guard.ArgumentIsNotNull(policyStateServiceFactory, nameof(policyStateServiceFactory));

			_policyStateService = new Lazy<IPolicyStateService>(policyStateServiceFactory);
		}

		public event Action PolicyStateChanged
		{
			add => _policyStateService.Value.PolicyStateChanged += value;
			remove => _policyStateService.Value.PolicyStateChanged -= value;
		}

		public bool IsPolicyActive => _policyStateService.Value.IsPolicyActive;
	}
}
