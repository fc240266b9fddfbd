namespace NorveVia.Ksde.UI.Toasts.Properties
{
    /// <summary>
    /// The toast ids: each is the prefix of its "toasts" scope keys (&lt;id&gt;_Title, &lt;id&gt;_Body) and the
    /// statistics id of its toast, so each holds its own name.
    /// </summary>
    public static class ToastIds
    {
        public const string BrinenoLoginFailed = nameof(BrinenoLoginFailed);
        public const string BrinenoLoginFromOtherProduct = nameof(BrinenoLoginFromOtherProduct);
        public const string CannotEstablishVpnConnection = nameof(CannotEstablishVpnConnection);
        public const string ConnectedToBrineno = nameof(ConnectedToBrineno);
        public const string HomeNetworkWithPopularSsid = nameof(HomeNetworkWithPopularSsid);
        public const string InternetTrafficSuspended = nameof(InternetTrafficSuspended);
        public const string LicenseRenewed = nameof(LicenseRenewed);
        public const string NetworkWithInsecureProtocol = nameof(NetworkWithInsecureProtocol);
        public const string NewDeviceConnected = nameof(NewDeviceConnected);
        public const string NotificationSettingsReset = nameof(NotificationSettingsReset);
        public const string PaidToFree = nameof(PaidToFree);
        public const string ReEstablishVpnFailedToConnect = nameof(ReEstablishVpnFailedToConnect);
        public const string ReEstablishVpnReconnecting = nameof(ReEstablishVpnReconnecting);
        public const string TracesEnabled = nameof(TracesEnabled);
        public const string TrafficLimitsChanged = nameof(TrafficLimitsChanged);
        public const string TrafficLimitsDecreasedText = nameof(TrafficLimitsDecreasedText);
        public const string TrafficLimitsIncreasedText = nameof(TrafficLimitsIncreasedText);
        public const string UnlinkFromBrinenoAccount = nameof(UnlinkFromBrinenoAccount);
        public const string UnsecureWifiDetectedButDailyLimitReached = nameof(UnsecureWifiDetectedButDailyLimitReached);
        public const string VpnConnectionClosed = nameof(VpnConnectionClosed);
        public const string VpnConnectionClosed_NoRegion = nameof(VpnConnectionClosed_NoRegion);
        public const string VpnConnectionEstablished = nameof(VpnConnectionEstablished);
        public const string VpnConnectionEstablished_NoRegion = nameof(VpnConnectionEstablished_NoRegion);
        public const string VpnConnectionUnavailable = nameof(VpnConnectionUnavailable);
        public const string VpnEstablishedOnInsecureWiFi = nameof(VpnEstablishedOnInsecureWiFi);
        public const string VpnEstablishedOnInsecureWiFi_NoRegion = nameof(VpnEstablishedOnInsecureWiFi_NoRegion);
        public const string VpnEstablishedOnUserDefinedWiFi = nameof(VpnEstablishedOnUserDefinedWiFi);
        public const string VpnEstablishedOnUserDefinedWiFi_NoRegion = nameof(VpnEstablishedOnUserDefinedWiFi_NoRegion);
        public const string VpnProtectionDisabled = nameof(VpnProtectionDisabled);
        public const string VpnProtectionDisabled_NoRegion = nameof(VpnProtectionDisabled_NoRegion);
    }
}
