using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.Firewall;
using NorveVia.Platform.NativeInterop.Enums.Firewall;
using NorveVia.Platform.NativeInterop.Structs;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit
{
	/// <summary>
	/// A firewall rule over a web-service resource: its ports, direction, protocol and ICMP filter,
	/// as the rule service reads them from the resource and the rule dialog copies them.
	/// </summary>
	public class ApplicationFirewallWebServiceRule : ApplicationFirewallRule
	{
		public ApplicationFirewallWebServiceRule(CHipsSettings hipsSettings, ulong applicationId) : base(hipsSettings, applicationId)
		{
		}

		public string RemotePorts { get; set; }

		public string LocalPorts { get; set; }

		public Direction Direction { get; set; }

		public NetworkProtocol Protocol { get; set; }

		public IcmpDisplayType IcmpDisplayType { get; set; }

		public IcmpV6Type IcmpV6Type { get; set; }

		public IcmpDisplayCode IcmpDisplayCode { get; set; }
	}
}
