using NorveVia.Platform.NativeInterop.Eka.Ipm;

namespace NorveVia.Kis.BL.Contracts.HybridLicensing
{
    /// <summary>
    /// What the no-slots handler offers the UI for extending a licence: the IPM extend button
    /// content and the licence it is shown for.
    /// </summary>
    public sealed class ExtendLicenseInfo
    {
        public ExtendLicenseInfo(ExtendApplicationButtonSettings content, NoSlotsLicenseInfo licenseInfo)
        {
            Content = content;
            LicenseInfo = licenseInfo;
        }

        public ExtendApplicationButtonSettings Content { get; }

        public NoSlotsLicenseInfo LicenseInfo { get; }
    }
}
