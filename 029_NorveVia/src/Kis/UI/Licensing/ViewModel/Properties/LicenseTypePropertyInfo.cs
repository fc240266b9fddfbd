/*
 * Represents the KeyType property, whose base value is the key type alone, and also keeps the
 * license state, PC count, lifespan, OEM preinstall flag, subscription flag and SaaS tier so
 * consumers can read them alongside the key type.
 */
using NorveVia.Kis.UI.Licensing.ViewModel.Properties;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Kis.UI.Licensing.ViewModel.Properties;

namespace NorveVia.Kis.UI.Licensing.ViewModel.Properties
{
    public sealed class LicenseTypePropertyInfo : BaseLicensePropertyInfo
    {
        public LicenseTypePropertyInfo(KeyType keyType, LicenseState licenseState, uint licensePcCount, uint licenseLifeSpan, bool isOemPreinstall, bool isSubscriptionLicense, SaasTier saasTier)
            : base(LicenseProperty.KeyType, keyType)
        {
            KeyType = keyType;
            LicenseState = licenseState;
            LicensePcCount = licensePcCount;
            LicenseLifeSpan = licenseLifeSpan;
            IsOemPreinstall = isOemPreinstall;
            IsSubscriptionLicense = isSubscriptionLicense;
            SaasTier = saasTier;
        }

        public KeyType KeyType { get; private set; }

        public LicenseState LicenseState { get; private set; }

        public uint LicensePcCount { get; private set; }

        /// <summary>
        /// BasicLicensePropertiesProvider fills this from LicenseLifeSpanInDays.
        /// </summary>
        public uint LicenseLifeSpan { get; private set; }

        public bool IsOemPreinstall { get; private set; }

        public bool IsSubscriptionLicense { get; private set; }

        /// <summary>
        /// Unlike the other properties this one has a public setter, so it can change after
        /// construction.
        /// </summary>
        public SaasTier SaasTier { get; set; }
    }
}
