using System.Collections.Generic;

using NorveVia.Kis.UI.Balloons.Toasts.Helpers;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.Vpn;
using NorveVia.Platform.NativeInterop.Eka.WifiProtection;
using NorveVia.Platform.UI.Toasts;
using NorveVia.Platform.UI.Toasts.Builders;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Toasts;
using NorveVia.UI.Core.Visuals.Converters.EnumConverters;
using NorveVia.UI.Core.Vpn;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Toasts;

namespace NorveVia.Kis.UI.Balloons.Toasts.Builders
{
	/// <summary>
	/// <see cref="T:NorveVia.UI.Core.Toasts.Win10ToastData" /> builder for vpn-related notifications.
	/// </summary>
	public sealed class VpnToastBuilder : ToastBuilderBase
	{
		/// <summary>
		/// Creates a <see cref="T:NorveVia.UI.Core.Toasts.Win10ToastData" /> instance for <b>Ksde installer download failure</b> notification.
		/// </summary>
		/// <returns>
		/// A <see cref="T:NorveVia.UI.Core.Toasts.Win10ToastData" /> instance corresponding to the <b>KsdeInstallerDownloadFailed</b> notification.
		/// </returns>
		public static Win10ToastData CreateKsdeInstallerDownloadFailedToast()
		{
			// No event data is needed, so the toast text comes entirely from the localized
			// resources under this key.
			return CreateToastData("VpnDownloadFailure", ToastAction.MessageBoxOk);
		}

		/// <summary>
		/// Creates a <see cref="T:NorveVia.UI.Core.Toasts.Win10ToastData" /> instance for <b>Wifi protection: recommend using VPN</b> notification.
		/// </summary>
		/// <param name="unsecureWifiRecommendUseVpnEventData">
		/// The <b>Wifi protection: recommend using VPN</b> event data.
		/// </param>
		/// <returns>
		/// A <see cref="T:NorveVia.UI.Core.Toasts.Win10ToastData" /> instance corresponding to the <b>Wifi protection: recommend using VPN</b> notification.
		/// </returns>
		/// <exception cref="T:NorveVia.UI.Framework.Exceptions.UnexpectedValueException">
		/// <paramref name="WifiProtection.SecurityFlaw" /> value is unexpected.
		/// </exception>
		public static Win10ToastData CreateUnsecureWifiRecommendUseVpnToast(UnsecureWifiRecommendUseVpnEventData unsecureWifiRecommendUseVpnEventData)
		{
			Guard.ArgumentIsNotNull(unsecureWifiRecommendUseVpnEventData, null, "unsecureWifiRecommendUseVpnEventData");
			// A missing insecure reason falls back to the generic key with only the SSID. A
			// present reason switches to a reason-specific body and an additional text line.
			if (!unsecureWifiRecommendUseVpnEventData.NetworkInsecureReason.HasValue)
			{
				return CreateToastData("UnsecureWifiRecommendUseVpn", ToastAction.MessageBoxOk, new Dictionary<string, string> { { "WifiSsid", unsecureWifiRecommendUseVpnEventData.WifiSsid } });
			}
			// The body depends on the flaw. A flaw outside the six handled values throws
			// UnexpectedValueException here, before any toast is returned.
			Win10ToastData win10ToastData = CreateToastData(GetLocalizedString("UnsecureWifiRecommendUseVpn_WithReason_Title"), GetLocalizedStringForWifiSecurityFlaw(unsecureWifiRecommendUseVpnEventData.NetworkInsecureReason.Value, unsecureWifiRecommendUseVpnEventData.WifiSsid), ToastAction.MessageBoxOk);
			win10ToastData.AdditionalText = GetLocalizedString("UnsecureWifiRecommendUseVpn_WithReason_AdditionalText");
			return win10ToastData;
		}

		/// <summary>
		/// Creates a <see cref="T:NorveVia.UI.Core.Toasts.Win10ToastData" /> instance for <b>Wifi protection: recommend enabling VPN</b> notification.
		/// </summary>
		/// <param name="unsecureWifiRecommendEnableVpnEventData">
		/// The <b>Wifi protection: recommend enabling VPN</b> event data.
		/// </param>
		/// <returns>
		/// A <see cref="T:NorveVia.UI.Core.Toasts.Win10ToastData" /> instance corresponding to the <b>Wifi protection: recommend enabling VPN</b> notification.
		/// </returns>
		/// <exception cref="T:NorveVia.UI.Framework.Exceptions.UnexpectedValueException">
		/// <paramref name="WifiProtection.SecurityFlaw" /> value is unexpected.
		/// </exception>
		public static Win10ToastData CreateUnsecureWifiRecommendEnableVpnToast(UnsecureWifiRecommendEnableVpnEventData unsecureWifiRecommendEnableVpnEventData)
		{
			Guard.ArgumentIsNotNull(unsecureWifiRecommendEnableVpnEventData, null, "unsecureWifiRecommendEnableVpnEventData");
			// This follows the same split as the "use VPN" toast, but the action is EnableVpn
			// instead of a plain OK.
			if (!unsecureWifiRecommendEnableVpnEventData.NetworkInsecureReason.HasValue)
			{
				return CreateToastData("UnsecureWifiRecommendEnableVpn", ToastAction.EnableVpn, new Dictionary<string, string> { { "WifiSsid", unsecureWifiRecommendEnableVpnEventData.WifiSsid } });
			}
			// An unhandled SecurityFlaw throws here, just as it does for the other wifi toasts.
			Win10ToastData win10ToastData = CreateToastData(GetLocalizedString("UnsecureWifiRecommendEnableVpn_WithReason_Title"), GetLocalizedStringForWifiSecurityFlaw(unsecureWifiRecommendEnableVpnEventData.NetworkInsecureReason.Value, unsecureWifiRecommendEnableVpnEventData.WifiSsid), ToastAction.EnableVpn);
			win10ToastData.AdditionalText = GetLocalizedString("UnsecureWifiRecommendEnableVpn_WithReason_AdditionalText");
			return win10ToastData;
		}

		/// <summary>
		/// Creates a <see cref="T:NorveVia.UI.Core.Toasts.Win10ToastData" /> instance corresponding to the <b>Connect to insecure wifi</b>  notification.
		/// </summary>
		/// <param name="connectToNetworkEvent">
		/// The <b>Connect to insecure wifi</b> event data.
		/// </param>
		/// <returns>
		/// A <see cref="T:NorveVia.UI.Core.Toasts.Win10ToastData" /> instance corresponding to the <b>Connect to insecure wifi event</b>  notification.
		/// </returns>
		public static Win10ToastData CreateWifiToast(ConnectToNetworkEvent connectToNetworkEvent)
		{
			Guard.ArgumentIsNotNull(connectToNetworkEvent, null, "connectToNetworkEvent");
			// This mirrors the recommend-VPN toasts. The SSID comes from Ssid rather than
			// WifiSsid, and the action opens the enable-VPN link.
			if (!connectToNetworkEvent.NetworkInsecureReason.HasValue)
			{
				return CreateToastData("ConnectToInsecureWifi", ToastAction.WifiEnableVpnLink, new Dictionary<string, string> { { "WifiSsid", connectToNetworkEvent.Ssid } });
			}
			Win10ToastData win10ToastData = CreateToastData(GetLocalizedString("ConnectToInsecureWifi_WithReason_Title"), GetLocalizedStringForWifiSecurityFlaw(connectToNetworkEvent.NetworkInsecureReason.Value, connectToNetworkEvent.Ssid), ToastAction.WifiEnableVpnLink);
			win10ToastData.AdditionalText = GetLocalizedString("ConnectToInsecureWifi_WithReason_AdditionalText");
			return win10ToastData;
		}

		/// <summary>
		/// Creates the context menu buttons for the <b>Connect to insecure wifi</b> notification.
		/// </summary>
		/// <param name="connectToNetworkEvent">
		/// The <b>Connect to insecure wifi</b> report.
		/// </param>
		/// <param name="productName">
		/// The product name shown in the notification settings button.
		/// </param>
		/// <returns>
		/// The context menu buttons of the <b>Connect to insecure wifi</b> notification.
		/// </returns>
		public static IEnumerable<Win10ToastButton> CreateWifiToastContextMenuButtons(NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.WifiProtectionConnectToNetworkReport connectToNetworkEvent, string productName)
		{
			// The two buttons are, in order, suppress for this network and open notification
			// settings. The ssid and reason parameters go into the protocol URI, so the handler
			// can recognise the network and flaw.
			return new Win10ToastButton[2]
			{
				new Win10ToastButton(GetLocalizedString("ToastContextMenu_DontShowForThisNetwork"), ToastActionsBase.ConvertToProtocolUri(ToastAction.DontShowForThisNetwork, new Dictionary<string, string>
				{
					{
						"ssid",
						connectToNetworkEvent.Ssid
					},
					{
						"reason",
						connectToNetworkEvent.InsecureReason.ToString()
					}
				}), activate: true),
				new Win10ToastButton(GetLocalizedString("ToastContextMenu_GoToNotificationSettings", new Dictionary<string, string> { { "ProductName", productName } }), ToastActionsBase.ConvertToProtocolUri(ToastAction.OpenNotificationSettings), activate: true)
			};
		}

		/// <summary>
		/// Creates the context menu buttons for the <b>Wifi protection: recommend VPN</b> notification.
		/// </summary>
		/// <param name="recommendVpnReport">
		/// The <b>Wifi protection: recommend VPN</b> report.
		/// </param>
		/// <param name="productName">
		/// The product name shown in the notification settings button.
		/// </param>
		/// <returns>
		/// The context menu buttons of the <b>Wifi protection: recommend VPN</b> notification.
		/// </returns>
		public static IEnumerable<Win10ToastButton> CreateWifiToastContextMenuButtons(NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.WifiProtectionRecommendVpnReport recommendVpnReport, string productName)
		{
			// The report is cast to the connect-to-network report type to read Ssid and
			// InsecureReason. The buttons and URI parameters are the same as in the overload
			// above.
			return new Win10ToastButton[2]
			{
				new Win10ToastButton(GetLocalizedString("ToastContextMenu_DontShowForThisNetwork"), ToastActionsBase.ConvertToProtocolUri(ToastAction.DontShowForThisNetwork, new Dictionary<string, string>
				{
					{
						"ssid",
						((NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.WifiProtectionConnectToNetworkReport)recommendVpnReport).Ssid
					},
					{
						"reason",
						((NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.WifiProtectionConnectToNetworkReport)recommendVpnReport).InsecureReason.ToString()
					}
				}), activate: true),
				new Win10ToastButton(GetLocalizedString("ToastContextMenu_GoToNotificationSettings", new Dictionary<string, string> { { "ProductName", productName } }), ToastActionsBase.ConvertToProtocolUri(ToastAction.OpenNotificationSettings), activate: true)
			};
		}

		/// <summary>
		/// Creates a <see cref="T:NorveVia.UI.Core.Toasts.Win10ToastData" /> instance for <b>Cannot start Ksde</b> notification.
		/// </summary>
		/// <returns>
		/// A <see cref="T:NorveVia.UI.Core.Toasts.Win10ToastData" /> instance corresponding to the <b>CannotStartKsde</b> notification.
		/// </returns>
		public static Win10ToastData CreateCannotStartKsdeToast()
		{
			return CreateToastData("CannotStartKsde", ToastAction.MessageBoxOk);
		}

		/// <summary>
		/// Creates a <see cref="T:NorveVia.UI.Core.Toasts.Win10ToastData" /> instance corresponding to the <b>AdaptiveScenario</b>
		/// notification.
		/// </summary>
		/// <param name="adaptiveScenarioEventData">
		/// The <b>AdaptiveScenario</b> event data.
		/// </param>
		/// <returns>
		/// A <see cref="T:NorveVia.UI.Core.Toasts.Win10ToastData" /> instance corresponding to the <b>AdaptiveScenario</b> notification.
		/// </returns>
		public static Win10ToastData CreateAdaptiveScenarioToast(AdaptiveScenarioEventData adaptiveScenarioEventData)
		{
			// The key starts as the no-region variant and is switched only when the current region
			// is available, so the localized text never names an unusable region.
			string key = "AdaptiveScenario_NoRegion";
			// There is no null guard here, unlike the sibling methods, so a null argument fails on
			// this dereference.
			Dictionary<string, string> parameters = new Dictionary<string, string> { { "SiteName", adaptiveScenarioEventData.Data } };
			Dictionary<string, string> regionParameters = null;
			bool isRegionAvailable = VpnRegionUtilities.IsRegionAvailable(adaptiveScenarioEventData.CurrentRegion);
			if (isRegionAvailable)
			{
				key = "AdaptiveScenario";
				// The region enum is turned into a localized country name from the "Balloons"
				// scope, using keys prefixed "country_".
				EnumToPrefixedStringConverter enumToPrefixedStringConverter = new EnumToPrefixedStringConverter
				{
					Scope = "Balloons",
					Prefix = "country_"
				};
				regionParameters = new Dictionary<string, string> { { "RegionId", enumToPrefixedStringConverter.Convert(adaptiveScenarioEventData.CurrentRegion) } };
			}
			// SiteName and RegionId are passed in separate dictionaries. RegionId stays null when
			// no region is available.
			return CreateToastData(key, ToastAction.MessageBoxOk, parameters, regionParameters);
		}

		/// <summary>
		/// Creates a <see cref="T:NorveVia.UI.Core.Toasts.Win10ToastData" /> instance corresponding to the
		/// <b>AdaptiveScenarioRedirection</b> notification.
		/// </summary>
		/// <param name="data">
		/// The <b>AdaptiveScenarioRedirection</b> event data.
		/// </param>
		/// <returns>
		/// A <see cref="T:NorveVia.UI.Core.Toasts.Win10ToastData" /> instance corresponding to the
		/// <b>AdaptiveScenarioRedirection</b> notification.
		/// </returns>
		public static Win10ToastData CreateAdaptiveScenarioRedirectionToast(AdaptiveScenarioRedirectionEventData data)
		{
			Guard.ArgumentIsNotNull(data, null, "data");
			Dictionary<string, string> dictionary = new Dictionary<string, string> { { "RedirectionSite", data.RedirectionSite } };
			Dictionary<string, string> previousRegionParameters = null;
			bool isCurrentRegionAvailable = VpnRegionUtilities.IsRegionAvailable(data.CurrentRegion);
			bool isPreviousRegionAvailable = VpnRegionUtilities.IsRegionAvailable(data.PreviousRegion);
			// Region availability selects one of four keys. For example, current available and
			// previous not gives "_NoPreviousRegion", and neither available gives "_NoRegions".
			string key = (isCurrentRegionAvailable ? (isPreviousRegionAvailable ? "AdaptiveScenarioRedirection" : "AdaptiveScenarioRedirection_NoPreviousRegion") : (isPreviousRegionAvailable ? "AdaptiveScenarioRedirection_NoRegion" : "AdaptiveScenarioRedirection_NoRegions"));
			EnumToPrefixedStringConverter enumToPrefixedStringConverter = new EnumToPrefixedStringConverter
			{
				Scope = "Balloons",
				Prefix = "country_"
			};
			if (isCurrentRegionAvailable)
			{
				// Region is added to the same dictionary as RedirectionSite only when the current
				// region is available.
				dictionary.Add("Region", enumToPrefixedStringConverter.Convert(data.CurrentRegion));
			}
			if (isPreviousRegionAvailable)
			{
				// PreviousRegion goes into the second dictionary, which stays null when the
				// previous region is unavailable.
				previousRegionParameters = new Dictionary<string, string> { { "PreviousRegion", enumToPrefixedStringConverter.Convert(data.PreviousRegion) } };
			}
			return CreateToastData(key, ToastAction.AdaptiveScenarioRedirectEnter, dictionary, previousRegionParameters);
		}

		/// <summary>
		/// Creates a <see cref="T:NorveVia.UI.Core.Toasts.Win10ToastData" /> instance corresponding to the
		/// <b>AdaptiveScenarioProhibitedLocation</b> notification.
		/// </summary>
		/// <param name="data">
		/// The <b>AdaptiveScenarioProhibitedLocation</b> event data.
		/// </param>
		/// <returns>
		/// A <see cref="T:NorveVia.UI.Core.Toasts.Win10ToastData" /> instance corresponding to the
		/// <b>AdaptiveScenarioProhibitedLocation</b> notification.
		/// </returns>
		public static Win10ToastData CreateAdaptiveScenarioProhibitedLocationToast(AdaptiveScenarioProhibitedLocationEventData data)
		{
			Guard.ArgumentIsNotNull(data, null, "data");
			// This defaults to the no-region key. The Region parameter is supplied only when the
			// region is available.
			string key = "AdaptiveScenarioProhibitedLocation_NoRegion";
			Dictionary<string, string> regionParameters = null;
			Dictionary<string, string> parameters = new Dictionary<string, string> { { "DomainName", data.Domain } };
			bool isRegionAvailable = VpnRegionUtilities.IsRegionAvailable(data.Region);
			Win10ToastData win10ToastData;
			if (isRegionAvailable)
			{
				key = "AdaptiveScenarioProhibitedLocation";
				EnumToPrefixedStringConverter enumToPrefixedStringConverter = new EnumToPrefixedStringConverter
				{
					Scope = "Balloons",
					Prefix = "country_"
				};
				regionParameters = new Dictionary<string, string> { { "Region", enumToPrefixedStringConverter.Convert(data.Region) } };
			}
			// The argument order differs from the other builders. The region dictionary comes
			// first and DomainName second.
			win10ToastData = CreateToastData(key, ToastAction.OpenLink, regionParameters, parameters);
			// Assigning Buttons replaces whatever buttons CreateToastData produced. The order is
			// renew (automatic region), then open adaptive-scenario settings.
			win10ToastData.Buttons = new List<Win10ToastButton>
			{
				new Win10ToastButton(GetLocalizedString("AdaptiveScenarioProhibitedLocation_RenewButton"), ToastActionsBase.ConvertToProtocolUri(ToastAction.SetAdaptiveScenarioRegionAutomatically)),
				new Win10ToastButton(GetLocalizedString("AdaptiveScenarioProhibitedLocation_SettingsButton"), ToastActionsBase.ConvertToProtocolUri(ToastAction.OpenSettingsAdaptiveScenario))
			};
			return win10ToastData;
		}

		/// <summary>
		/// Gets a localized message depending on the insecure wifi reason.
		/// </summary>
		private static NorveVia.UI.Framework.UiKit.Localization.Markup.Extensions.Strings.LocExtension GetLocalizedStringForWifiSecurityFlaw(SecurityFlaw securityFlaw, string ssid)
		{
			// The resource key is built from the enum name, for example "UnsecureWifiReason_Wep".
			// Each listed value needs a matching resource, and any other value throws.
			return securityFlaw switch
			{
				SecurityFlaw.Dns or SecurityFlaw.Ssl or SecurityFlaw.Wpa or SecurityFlaw.Wep or SecurityFlaw.Open or SecurityFlaw.Suspicious => GetLocalizedString($"UnsecureWifiReason_{securityFlaw}", new Dictionary<string, string> { { "WifiSsid", ssid } }), 
				_ => throw new UnexpectedValueException(securityFlaw, null, "securityFlaw"), 
			};
		}
	}
}
