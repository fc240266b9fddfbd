/*
 * Describes the running product for version and type queries. The injected ProductType is mapped
 * to a display description that differs between release and beta builds, and to short text and
 * group codes; static helpers map the codes back to types. Release status and version strings come
 * from ProductEnvironment on each read. The hotfix comes from IProductInfoProvider, which Lazy
 * resolves only when ProductHotfix is first read. The static mapping methods work without an
 * instance, and the instance properties call into them with the stored type.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.UI.Shell.Common;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Ipm.Services;

namespace NorveVia.Platform.UI.Shell.Services
{
    public sealed class ProductVersionInfoProvider : IProductVersionInfoProvider
    {
        /// <summary>
        /// Short codes shared by GetProductTypeShortString and GetProductTypeFromShortString. They
        /// are lower case because the reverse lookup lower-cases its input before matching.
        /// </summary>
        private const string DaldarioInternetSecurityShortString = "kis";
        private const string DaldarioAntiVirusShortString = "kav";
        private const string DaldarioAntiVirusForWorkstationShortString = "wks";
        private const string DaldarioAntiVirusToolShortString = "kat";
        private const string DaldarioRescueDiskShortString = "rd";
        private const string PureShortString = "pure";
        private const string SaasShortString = "saas";
        private const string ZennonixPcShortString = "ksospc";
        private const string ZennonixFsShortString = "ksosfs";
        /// <summary>
        /// Group code only: GetProductTypeShortString never returns it for a single type, and the
        /// reverse lookup does not accept it.
        /// </summary>
        private const string ZennonixGroupShortString = "zennonix";
        private const string DaldarioFreeAntiVirusShortString = "kfa";
        /// <summary>
        /// These two codes are produced for DaldarioSecurityForPartners and
        /// DaldarioAntiRansomwareTool but have no case in GetProductTypeFromShortString.
        /// </summary>
        private const string KesShortString = "kes";
        private const string KartShortString = "kart";

        private readonly ProductType _productType;
        private readonly ProductEnvironment _productEnvironment;
        /// <summary>
        /// Lazy delays creating the info provider until ProductHotfix is first read; the
        /// constructor checks only the Lazy wrapper for null.
        /// </summary>
        private readonly Lazy<IProductInfoProvider> _productInfoProvider;

        public ProductVersionInfoProvider(
            ProductType productType,
            ProductEnvironment productEnvironment,
            Lazy<IProductInfoProvider> productInfoProvider)
        {
            _productType = productType;
            // EnsureArgumentIsNotNull returns the checked argument, so check and assignment happen
            // in one step.
            _productEnvironment = productEnvironment.EnsureArgumentIsNotNull(null, nameof(productEnvironment));
            _productInfoProvider = productInfoProvider.EnsureArgumentIsNotNull(null, nameof(productInfoProvider));
        }

        public ProductTypeDescription ProductTypeDescription
        {
            get
            {
                // Release status is read once per call and selects one of two parallel switches.
                // For example, DaldarioSecurityForPartners gives DaldarioEndpointSecurity in a
                // release build and DaldarioEndpointSecurityBeta otherwise.
                if (IsRelease)
                {
                    switch (ProductType)
                    {
                        case ProductType.DaldarioAntiVirus:
                            return ProductTypeDescription.DaldarioAntiVirus;
                        case ProductType.DaldarioInternetSecurity:
                            return ProductTypeDescription.DaldarioInternetSecurity;
                        case ProductType.Pure:
                            return ProductTypeDescription.DaldarioPure;
                        case ProductType.DaldarioSecurity:
                            return ProductTypeDescription.DaldarioSecurity;
                        case ProductType.DaldarioSmallOfficeSecurityForPersonalComputer:
                            return ProductTypeDescription.DaldarioSmallOfficeSecurityForPersonalComputer;
                        case ProductType.DaldarioSmallOfficeSecurityForFileServer:
                            return ProductTypeDescription.DaldarioSmallOfficeSecurityForFileServer;
                        case ProductType.DaldarioFreeAntiVirus:
                            return ProductTypeDescription.DaldarioFreeAntiVirus;
                        case ProductType.DaldarioSecurityForPartners:
                            return ProductTypeDescription.DaldarioEndpointSecurity;
                        // Types without a case, such as DaldarioAntiVirusTool, DaldarioRescueDisk
                        // or DaldarioAntiVirusForWorkstation, fall through to Unknown in both
                        // branches.
                        default:
                            break;
                    }
                }
                else
                {
                    switch (ProductType)
                    {
                        case ProductType.DaldarioAntiVirus:
                            return ProductTypeDescription.DaldarioAntiVirusBeta;
                        case ProductType.DaldarioInternetSecurity:
                            return ProductTypeDescription.DaldarioInternetSecurityBeta;
                        case ProductType.Pure:
                            return ProductTypeDescription.DaldarioPureBeta;
                        case ProductType.DaldarioSecurity:
                            return ProductTypeDescription.DaldarioSecurityBeta;
                        case ProductType.DaldarioSmallOfficeSecurityForPersonalComputer:
                            return ProductTypeDescription.DaldarioSmallOfficeSecurityForPersonalComputerBeta;
                        case ProductType.DaldarioSmallOfficeSecurityForFileServer:
                            return ProductTypeDescription.DaldarioSmallOfficeSecurityForFileServerBeta;
                        case ProductType.DaldarioFreeAntiVirus:
                            return ProductTypeDescription.DaldarioFreeAntiVirusBeta;
                        case ProductType.DaldarioSecurityForPartners:
                            return ProductTypeDescription.DaldarioEndpointSecurityBeta;
                        default:
                            break;
                    }
                }

                return ProductTypeDescription.Unknown;
            }
        }

        public ProductTypeWithReleaseStatus ProductTypeWithReleaseStatus
        {
            get
            {
                // Builds a new object from the current values on each read; a later change in the
                // environment does not update an instance already returned.
                return new ProductTypeWithReleaseStatus() { IsRelease = IsRelease, ProductType = ProductType };
            }
        }

        public ProductType ProductType { get { return _productType; } }

        public string ProductHotfix
        {
            get
            {
                // Starts empty and is filled through the ref argument; if the provider leaves it
                // untouched, the caller gets "". This does not read
                // ProductEnvironment.ProductHotfix.
                string hotfix = "";
                _productInfoProvider.Value.GetProductHotfix(ref hotfix);
                return hotfix;
            }
        }

        public string ProductVersion
        {
            get { return _productEnvironment.ProductVersion; }
        }

        public string ProductDisplayVersion
        {
            get
            {
                string displayVersion = _productEnvironment.ProductDisplayVersion;
                // Falls back to ProductVersion when the display version is unset or empty.
                return string.IsNullOrEmpty(displayVersion) ? ProductVersion : displayVersion;
            }
        }

        public bool IsRelease
        {
            get { return _productEnvironment.IsRelease; }
        }

        public string ProductTypeShortString
        {
            get
            {
                return GetProductTypeShortString(_productType);
            }
        }

        public string ProductGroupShortString
        {
            get
            {
                return GetProductGroupShortString(_productType);
            }
        }

        /// <summary>
        /// The instance property ProductTypeShortString and GetProductGroupShortString both route
        /// through this switch.
        /// </summary>
        public static string GetProductTypeShortString(ProductType type)
        {
            switch (type)
            {
                case ProductType.DaldarioInternetSecurity:
                    return DaldarioInternetSecurityShortString;
                case ProductType.DaldarioAntiVirus:
                    return DaldarioAntiVirusShortString;
                case ProductType.DaldarioAntiVirusForWorkstation:
                    return DaldarioAntiVirusForWorkstationShortString;
                case ProductType.DaldarioAntiVirusTool:
                    return DaldarioAntiVirusToolShortString;
                case ProductType.DaldarioRescueDisk:
                    return DaldarioRescueDiskShortString;
                case ProductType.Pure:
                    return PureShortString;
                case ProductType.DaldarioSecurity:
                    return SaasShortString;
                case ProductType.DaldarioSmallOfficeSecurityForPersonalComputer:
                    return ZennonixPcShortString;
                case ProductType.DaldarioSmallOfficeSecurityForFileServer:
                    return ZennonixFsShortString;
                case ProductType.DaldarioFreeAntiVirus:
                    return DaldarioFreeAntiVirusShortString;
                case ProductType.DaldarioSecurityForPartners:
                    return KesShortString;
                case ProductType.DaldarioAntiRansomwareTool:
                    return KartShortString;
                default:
                    // Types without a code, such as DaldarioAntiVirusForFileServer, get
                    // string.Empty, which the reverse lookup maps to the sentinel.
                    return string.Empty;
            }
        }

        /// <summary>
        /// Both Small Office editions share the group code "zennonix". Every other edition uses its own
        /// code as its group.
        /// </summary>
        public static string GetProductGroupShortString(ProductType type)
        {
            switch (type)
            {
                case ProductType.DaldarioSmallOfficeSecurityForPersonalComputer:
                case ProductType.DaldarioSmallOfficeSecurityForFileServer:
                    return ZennonixGroupShortString;
                default:
                    return GetProductTypeShortString(type);
            }
        }

        /// <summary>
        /// Matching ignores case, and null throws. "kes", "kart" and "zennonix" are not recognised.
        /// Unknown codes return the sentinel (ProductType)int.MaxValue rather than throwing, so
        /// callers must check for it.
        /// </summary>
        public static ProductType GetProductTypeFromShortString(string productName)
        {
            Guard.ArgumentIsNotNull(productName, null, nameof(productName));
            // Round trip: each code listed here maps back to the type that produced it, for
            // example DaldarioSmallOfficeSecurityForFileServer to "ksosfs" and back.
            switch (productName.ToLowerInvariant())
            {
                case DaldarioInternetSecurityShortString:
                    return ProductType.DaldarioInternetSecurity;
                case DaldarioAntiVirusShortString:
                    return ProductType.DaldarioAntiVirus;
                case DaldarioAntiVirusForWorkstationShortString:
                    return ProductType.DaldarioAntiVirusForWorkstation;
                case DaldarioAntiVirusToolShortString:
                    return ProductType.DaldarioAntiVirusTool;
                case DaldarioRescueDiskShortString:
                    return ProductType.DaldarioRescueDisk;
                case PureShortString:
                    return ProductType.Pure;
                case SaasShortString:
                    return ProductType.DaldarioSecurity;
                case ZennonixPcShortString:
                    return ProductType.DaldarioSmallOfficeSecurityForPersonalComputer;
                case ZennonixFsShortString:
                    return ProductType.DaldarioSmallOfficeSecurityForFileServer;
                case DaldarioFreeAntiVirusShortString:
                    return ProductType.DaldarioFreeAntiVirus;
                default:
                    return (ProductType)int.MaxValue;
            }
        }
    }
}
