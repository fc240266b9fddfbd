namespace NorveVia.UI.Framework.UiKit.Media.Vpn.Illustrations
{
    /// <summary>
    /// The License illustrations, in the order the metadata registrar lists them; zero is UIKitUnset.
    /// </summary>
    public enum UIKitIllustration_License
    {
        UIKitUnset = 0,
        DevicesExceeded = 1,
        LicenseCritical = 2,
        LicenseOk = 3,
        LicenseWarning = 4,
        NoAvailableProvider = 5,
        TooManyDevices = 6,
        TooManyDevices2 = 7,
    }
}
