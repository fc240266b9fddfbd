namespace NorveVia.Kis.UI.HomeDeviceProtection.Common
{
    using NorveVia.Platform.NativeInterop.Eka.NetworkServices;

    /// <summary>
    /// Adds the iOs and MacOs cases that the native OsFamily lacks.
    /// </summary>
    public static class HdpOsFamilyConverter
    {
        public static HdpExtendedOsFamily ToExtendedOsFamily(this OsFamily osFamily, HostType deviceType)
        {
            // iOs and Macos are not original Eka.OsFamily cases.
            switch (osFamily)
            {
                case OsFamily.Windows:
                case OsFamily.Android:
                case OsFamily.Linux:
                    return (HdpExtendedOsFamily)osFamily;
                // Apple is split by host type: Mobile gives iOs and Workstation gives MacOs. Any other host
                // type stays the generic Apple.
                case OsFamily.Apple:
                    return deviceType switch
                    {
                        HostType.Mobile => HdpExtendedOsFamily.iOs,
                        HostType.Workstation => HdpExtendedOsFamily.MacOs,
                        _ => HdpExtendedOsFamily.Apple,
                    };
                default:
                    return HdpExtendedOsFamily.Unknown;
            }
        }
    }
}
