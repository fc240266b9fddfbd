namespace NorveVia.Kis.UI.HomeDeviceProtection.Common
{
    using NorveVia.Kis.UI.Ucp.Services;
    using NorveVia.Platform.NativeInterop.Eka.NetworkServices;
    using NorveVia.UI.Framework.Extensions.Objects;

    /// <summary>
    /// Works as an adapter between data characteristics for HDP and BRINENO Portal.
    /// In more detail, the characteristics in use is the PC Security Products installation status.
    /// </summary>
    public static partial class HdpBrinenoPortalAdapter
    {
        /// <summary>
        /// Determines whether the <see cref="BrinenoPortalService"/> allows to send a request for a device with specified type and OS family.
        /// </summary>
        /// <param name="hasInstalledProducts">A PC product installation characteristic.</param>
        /// <param name="deviceType">A network device type characteristic.</param>
        /// <param name="osFamily">A network device operating system family characteristic.</param>
        /// <returns>
        ///   <c>true</c> if the <see cref="BrinenoPortalService"/> allows to send a request for a device with
        ///   a specified type, OS family, and PC product installation characteristic.
        /// </returns>
        public static bool CanProtectDevice(
            bool hasInstalledProducts,
            HostType deviceType,
            HdpExtendedOsFamily osFamily)
        {
            // All three conditions must hold. Any installed product blocks protection whatever the
            // type or OS. Linux, which ToExtendedOsFamily can produce, is not listed, so Linux
            // devices are never protectable here. `default` is the zero value of HostType.
            return
                // Protection is possible only if there are no installed own or 3-rd party products.
                hasInstalledProducts is false &&

                // Only unknown, mobile device and PC host types are protected.
                deviceType.In(default, HostType.Mobile, HostType.Workstation) &&

                // Only unknown, PC, iOs, MacOs, Apple, and Android OS families are protected.
                osFamily.In(
                    HdpExtendedOsFamily.Unknown,
                    HdpExtendedOsFamily.Windows,
                    HdpExtendedOsFamily.iOs,
                    HdpExtendedOsFamily.MacOs,
                    HdpExtendedOsFamily.Apple,
                    HdpExtendedOsFamily.Android);
        }
    }
}
