namespace NorveVia.Ksde.UI.Toasts.Properties
{
    /// <summary>
    /// The toast text keys the toast builder reads by name from the "toasts" localization scope; each holds its
    /// own name (the texts are the product's localization files, which are not here).
    /// </summary>
    public static class Resources
    {
        public const string ConnectedToBrineno_Description = nameof(ConnectedToBrineno_Description);
        public const string ConnectedToBrineno_Header = nameof(ConnectedToBrineno_Header);
        public const string InternetTrafficSuspended = nameof(InternetTrafficSuspended);
        public const string InternetTrafficSuspendedDescription = nameof(InternetTrafficSuspendedDescription);
        public const string LicenseRenewedAnonymousDescription = nameof(LicenseRenewedAnonymousDescription);
        public const string LicenseRenewedAnonymousHeader = nameof(LicenseRenewedAnonymousHeader);
        public const string LicenseRenewedDescription = nameof(LicenseRenewedDescription);
        public const string LicenseRenewedHeader = nameof(LicenseRenewedHeader);
        public const string NewDeviceConnectedDescription = nameof(NewDeviceConnectedDescription);
        public const string NewDeviceConnectedHeader = nameof(NewDeviceConnectedHeader);
        public const string News_Title = nameof(News_Title);
        public const string ToastContextMenu_DisableThisNotification = nameof(ToastContextMenu_DisableThisNotification);
        public const string ToastContextMenu_ResetHiddenNotifications = nameof(ToastContextMenu_ResetHiddenNotifications);
        public const string VpnConnectionEstablished_MoreDetails = nameof(VpnConnectionEstablished_MoreDetails);
    }
}
