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
                    return osFamily;
                // Apple is split by host type: Device gives iOs and Pc gives MacOs. Any other host
                // type stays the generic Apple.
                case OsFamily.Apple:
                    return deviceType switch
                    {
                        HostType.Device => HdpExtendedOsFamily.iOs,
                        HostType.Pc => HdpExtendedOsFamily.MacOs,
                        _ => HdpExtendedOsFamily.Apple,
                    };
                default:
                    return HdpExtendedOsFamily.Unknown;
            }
        }
    }
}
