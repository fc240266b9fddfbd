/*
 * Base firewall rule for one application, adding a default-rule flag and a check for inherited
 * write permission.
 */
using NorveVia.Platform.NativeInterop.Structs;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit
{
	public class ApplicationFirewallRule : ApplicationRule
	{
		public ApplicationFirewallRule(CHipsSettings hipsSettings, ulong applicationId) : base(hipsSettings, applicationId)
		{
		}

		public bool IsDefaultRule { get; set; }

		public bool IsInherited()
		{
			return this.WritePermission.IsInherited;
		}
	}
}
