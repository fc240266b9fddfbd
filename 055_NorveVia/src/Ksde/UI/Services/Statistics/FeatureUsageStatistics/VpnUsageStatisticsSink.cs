/*
 * Records VPN feature-usage events through the AddSingleEvent of its statistics-sink base,
 * constructed with the VPN feature and the controller passed in. Each public method picks an event
 * name constant and builds one parameter string. That string is a region, a button or content
 * item, a license state joined to a caller, or a story description. Region parameters go through
 * FormatConnectionRegion, so an unspecified region is recorded as the optimal one.
 */
using NorveVia.Ksde.UI.Ipm.ViewModel.Stories;
using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.Kis.UI.Services.FeatureUsageStatistics.StatisticsSink;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Core.Vpn;
using NorveVia.UI.Platform.Services.Statistics.FeatureUsageStatistics;

namespace NorveVia.Ksde.UI.Services.Statistics.FeatureUsageStatistics;

public sealed class VpnUsageStatisticsSink : StatisticsSinkBase
{
    public const string ManualVpnConnectionFromLimitResetAlertEventName = "DailyLimitReset_ManualVpnConnection";

    public const string ManualVpnConnectionFromUnsafeWiFiAlertEventName = "UnsafeWiFi_ManualVpnConnection";

    public const string ManualVpnConnectionFromReconnectAlertEventName =
        "ReconnectVpn_ManualVpnConnection";

    public const string SelectedRegionChangedEventName = "SelectedRegionChanged";

    public const string PromotionOtherDevicesInstallationAlertShownEventName =
        "PromotionOtherDevicesInstallationAlertShown";

    public const string BuyButtonClickedEventName = "BuyButtonClicked";

    public const string RenewButtonClickedEventName = "RenewButtonClicked";

    public const string LicenseDetailsUrlOpenedEventName = "LicenseDetailsUrlOpened";

    public const string SubscriptionResumeUrlOpenedEventName = "SubscriptionResumeUrlOpened";

    public const string SubscriptionChangePayModeUrlOpenedEventName = "SubscriptionChangePayModeUrlOpened";

    public const string NewsOpenedEventName = "NewsOpened";
    public const string NetPromoterScoreShownEventName = "NetPromoterScoreShown";

    public const string OptimalRegionConnectionEventParameter = "Optimal";

    public const string StoryOpenedEventName = "StoryOpened";
    public const string StoryClosedEventName = "StoryClosed";

    public VpnUsageStatisticsSink(FeatureUsageStatisticsController testService)
        : base(StatisticProneFeature.VpnFeature,
            testService)
    {
    }

    public void ManualVpnConnectionFromDailyLimitResetAlert(string connectionRegion)
    {
        AddSingleEvent(
            ManualVpnConnectionFromLimitResetAlertEventName,
            FormatConnectionRegion(connectionRegion));
    }

    public void PromotionOtherDevicesInstallationAlertShown()
    {
        AddSingleEvent(PromotionOtherDevicesInstallationAlertShownEventName);
    }

    public void ManualVpnConnectionFromUnsafeWiFiAlert(SecurityWeakness wifiWeakness, string connectionRegion)
    {
        // The weakness is appended to the event name rather than to the parameter, so each
        // weakness value gives its own event name: UnsafeWiFi_ManualVpnConnection_ followed by the
        // enum member name.
        AddSingleEvent($"{ManualVpnConnectionFromUnsafeWiFiAlertEventName}_{wifiWeakness}",
            FormatConnectionRegion(connectionRegion));
    }

    public void ManualVpnConnectionFromReconnectToVpnAlert(string connectionRegion)
    {
        AddSingleEvent(
            ManualVpnConnectionFromReconnectAlertEventName,
            FormatConnectionRegion(connectionRegion));
    }

    public void SelectedRegionChanged(string selectedRegion)
    {
        AddSingleEvent(SelectedRegionChangedEventName, FormatConnectionRegion(selectedRegion));
    }

    /// <summary>
    /// actItem is recorded unchanged, with no region formatting.
    /// </summary>
    public void BuyButtonClicked(string actItem)
    {
        AddSingleEvent(BuyButtonClickedEventName, actItem);
    }

    public void RenewButtonClicked(string actItem)
    {
        AddSingleEvent(RenewButtonClickedEventName, actItem);
    }

    public void LicenseDetailsUrlOpened(string caller, LicenseState licenseState)
    {
        // The parameter is the license state's enum name, a hyphen, then the caller string, in
        // that order.
        AddSingleEvent(LicenseDetailsUrlOpenedEventName, licenseState + "-" + caller);
    }

    public void SubscriptionResumeUrlOpened(string caller, LicenseState licenseState)
    {
        // Uses the same state-hyphen-caller parameter format as LicenseDetailsUrlOpened.
        AddSingleEvent(SubscriptionResumeUrlOpenedEventName, licenseState + "-" + caller);
    }

    public void SubscriptionChangePayModeUrlOpened(string caller, LicenseState licenseState)
    {
        AddSingleEvent(SubscriptionChangePayModeUrlOpenedEventName, licenseState + "-" + caller);
    }

    public void NewsOpened(string contentId)
    {
        // contentId is recorded as given; NetPromoterScoreShown uses the same form.
        AddSingleEvent(NewsOpenedEventName, contentId);
    }

    public void NetPromoterScoreShown(string contentId)
    {
        AddSingleEvent(NetPromoterScoreShownEventName, contentId);
    }
    public void StoryOpened(StoryType storyType)
    {
        // The parameter is the enum member name of the story type.
        AddSingleEvent(StoryOpenedEventName, storyType.ToString() ?? string.Empty);
    }
    
    public void StoryClosed(StoryType storyType, int slideNumber)
    {
        // For slide number 3, the parameter is the story type name followed by _closed_on_slide_3.
        AddSingleEvent(StoryClosedEventName, $"{storyType.ToString()}_closed_on_slide_{slideNumber}");
    }

    public string FormatConnectionRegion(string region)
    {
        // Null and empty both become Optimal; any other string, even whitespace, passes through
        // unchanged.
        return string.IsNullOrEmpty(region) ? OptimalRegionConnectionEventParameter : region;
    }
}
