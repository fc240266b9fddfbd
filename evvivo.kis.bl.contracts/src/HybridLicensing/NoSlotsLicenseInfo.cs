using NorveVia.Platform.NativeInterop.Eka.Bl;

namespace NorveVia.Kis.BL.Contracts.HybridLicensing
{
    /// <summary>
    /// The licence without free device slots that an extend offer is shown for, taken either from
    /// the scenario's licence info or from a licence of the account's list.
    /// </summary>
    public sealed class NoSlotsLicenseInfo
    {
        private NoSlotsLicenseInfo(uint productTierId, bool isAccountBased)
        {
            ProductTierId = productTierId;
            IsAccountBased = isAccountBased;
        }

        public uint ProductTierId { get; }

        public bool IsAccountBased { get; }

        public static NoSlotsLicenseInfo From(CheckInfo licenseInfo) =>
            new(licenseInfo.ProductTierId, licenseInfo.KeyInfo.IsAccountBased);

        public static NoSlotsLicenseInfo From(RequestedLicenseInfo licenseInfo) =>
            new(licenseInfo.ProductTier, licenseInfo.IsAccountBased);

        public override string ToString() => $"tier {ProductTierId}, account based {IsAccountBased}";
    }
}
