namespace NorveVia.Kis.UI.HomeDeviceProtection.Common
{
    using NorveVia.Kis.UI.Ucp.Services;

    /// <summary>
    /// Works as an adapter between HDP conttracts and BRINENO Portal representation.
    /// </summary>
    public static partial class HdpBrinenoPortalAdapter
    {
        /// <summary>
        /// Gets <see cref="HdpExtendedOsFamily">OS Family
        /// from the HDP API contract</see>/> for the <see cref="BrinenoPortalOsFamily">BRINENO Portal API contract</see>.
        /// </summary>
        /// <param name="osFamily">
        /// The OS family from the HDP API contract.
        /// </param>
        public static BrinenoPortalOsFamily GetBrinenoPortalOsFamily(this HdpExtendedOsFamily osFamily)
        {
            // Every value maps to some portal family, so this never throws. Unknown and any
            // unlisted family, such as Linux, fall back to Windows. A generic Apple device is
            // treated as a Mac.
            switch (osFamily)
            {
                case HdpExtendedOsFamily.Unknown:
                    return BrinenoPortalOsFamily.Windows;
                case HdpExtendedOsFamily.Windows:
                    return BrinenoPortalOsFamily.Windows;
                case HdpExtendedOsFamily.Android:
                    return BrinenoPortalOsFamily.Androind;
                case HdpExtendedOsFamily.iOs:
                    return BrinenoPortalOsFamily.iOs;
                case HdpExtendedOsFamily.Apple:
                case HdpExtendedOsFamily.MacOs:
                    return BrinenoPortalOsFamily.MacOs;
                default:
                    return BrinenoPortalOsFamily.Windows;
            }
        }
    }
}
