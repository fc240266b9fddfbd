/*
 * Firewall rule for one application that adds free-text remote and local host lists, each with a
 * flag saying whether it holds any text.
 */
using NorveVia.Kis.UI.Settings.ViewModel.Protection.Firewall;
using NorveVia.Platform.NativeInterop.Structs;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit
{
	public sealed class ApplicationFirewallIpRangeRule : ApplicationFirewallWebServiceRule
	{
		public ApplicationFirewallIpRangeRule(CHipsSettings hipsSettings, ulong applicationId) : base(hipsSettings, applicationId)
		{
		}

		public string RemoteHosts { get; set; }

		/// <summary>
		/// Null and empty both count as no hosts, while whitespace counts as present.
		/// </summary>
		public bool HasRemoteHosts => !string.IsNullOrEmpty(RemoteHosts);

		public string LocalHosts { get; set; }

		public bool HasLocalHosts => !string.IsNullOrEmpty(LocalHosts);

	}
}
