/*
 * Firewall rule for one application that adds a settable address filter type and a settable
 * network trust type.
 */
using NorveVia.Kis.UI.Settings.ViewModel.Protection.Firewall;
using NorveVia.Platform.NativeInterop.Structs;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit
{
	public sealed class ApplicationFirewallNetworkRule : ApplicationFirewallWebServiceRule
	{
		public ApplicationFirewallNetworkRule(CHipsSettings hipsSettings, ulong applicationId) : base(hipsSettings, applicationId)
		{
		}

		public AddressFilterType AddressType { get; set; }

		/// <summary>
		/// True only for the Any filter; every other filter type reads false.
		/// </summary>
		public bool IsAnyAddress => AddressType == AddressFilterType.Any;

		public NetworkTrustType NetworkTrust { get; set; }
	}
}
