/*
 * Turns an AddressFilterType into a localization markup extension that is looked up in the
 * FirewallSettings resource section. The object overload overrides the base converter and returns
 * DependencyProperty.UnsetValue for keys of any other type. The typed overload throws
 * UnexpectedValueException for enum values other than Any, Group and Subnet.
 */
using System.Windows;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.Firewall;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.Firewall;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Converting;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Extensions.Strings;

namespace NorveVia.Kis.UI.Common.Converters.Firewall
{
	public sealed class AddressFilterTypeToLocConverter : ResourceConverterExtension
	{
		protected override object Convert(object key)
		{
			return key is AddressFilterType addressFilterType
				? Convert(addressFilterType)
				: DependencyProperty.UnsetValue;
		}

		public LocExtension Convert(AddressFilterType addressFilterType)
		{
			return addressFilterType switch
			{
				AddressFilterType.Any => GetLoc("AnyAddresses"),
				AddressFilterType.Group => GetLoc("ScpecifiedAdresses"),
				AddressFilterType.Subnet => GetLoc("SubnetAddresses"),
				_ => throw new UnexpectedValueException(addressFilterType),
			};
		}

		/// <summary>
		/// A new LocExtension is built on every call; only the key varies.
		/// </summary>
		private static LocExtension GetLoc(string key) => new LocExtension(key, "FirewallSettings");
	}
}
