/*
 * Builds the address column text for application firewall rules. A facade rule yields the
 * address-type localization extension for Any and Group, and otherwise a resolved string joining
 * address type and network trust. An IP range rule yields its local hosts, and any other value
 * yields UnsetValue.
 */
using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit;
using NorveVia.Kis.UI.Common.Converters.Firewall;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.Firewall;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Converting;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Extensions.Strings;

namespace NorveVia.Kis.UI.ApplicationControl.Converters
{
	public sealed class NetworkOverFacadeRuleToLocalizedAddressConverter : ResourceConverterExtension
	{ 
		protected override object Convert(object key)
		{
			var rule = key as ApplicationFirewallRuleOverFacade;
			if (rule != null)
			{
				var addressType = rule.AddressType;
				var addressTypeLocExtension = new AddressFilterTypeToLocConverter().Convert(rule.AddressType);

				switch (addressType)
				{
					case AddressFilterType.Any:
					case AddressFilterType.Group:
						return addressTypeLocExtension;				
					default:
						// Both parts are resolved to plain strings here, so the result is a string
						// of the form address type - trust, not a LocExtension as in the cases
						// above.
						return GetLocString(addressTypeLocExtension) + " - " + GetLocString(new NetworkTrustTypeToLocalizedStringConverter().Convert(rule.NetworkTrust));				
				}				
			}

			var ipRangeRule = key as ApplicationFirewallIpRangeRule;
			if (ipRangeRule != null)
			{
				return ipRangeRule.LocalHosts;
			}
			
			return System.Windows.DependencyProperty.UnsetValue;
		}
		
		/// <summary>
		/// Looks up the extension's key in its scope at once.
		/// </summary>
		private string GetLocString(LocExtension locExtension)
		{
			return LocalizedResourcesProvider.GetResourceString(locExtension.Key, locExtension.Scope);
		}
	}
}
