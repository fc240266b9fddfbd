/*
 * Turns a NetworkTrustType into a localization markup extension from the FirewallSettings resource
 * section. A key of any other type yields DependencyProperty.UnsetValue instead of an exception.
 * An enum value outside Local, Public and Trusted throws UnexpectedValueException from the typed
 * overload.
 */
using System.Windows;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.Firewall;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.Firewall;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Converting;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Extensions.Strings;

namespace NorveVia.Kis.UI.Common.Converters.Firewall
{
	public sealed class NetworkTrustTypeToLocalizedStringConverter : ResourceConverterExtension
	{
		protected override object Convert(object key)
		{
			return key is NetworkTrustType networkTrustType
				? Convert(networkTrustType)
				: DependencyProperty.UnsetValue;
		}

		public LocExtension Convert(NetworkTrustType networkTrustType)
		{
			return networkTrustType switch
			{
				NetworkTrustType.Local => GetLoc("LocalNetwork"),
				NetworkTrustType.Public => GetLoc("PublicNetwork"),
				NetworkTrustType.Trusted => GetLoc("TrustedNetwork"),
				_ => throw new UnexpectedValueException(networkTrustType),
			};
		}

		/// <summary>
		/// The section name is fixed, so every resource key here must exist under FirewallSettings.
		/// </summary>
		private static LocExtension GetLoc(string key) => new LocExtension(key, "FirewallSettings");
	}
}
