/*
 * Extension methods that classify a ProductType by membership in fixed sets of enum members, plus
 * one ranking. Most predicates are pattern or equality tests that give false for anything outside
 * their set, and IsFrontlineOrZennonix and IsKesBased combine other predicates. IsSaas behaves
 * differently: it throws for Unknown and for any member its switch does not list. IsBetterThan
 * ranks types by their position in a private list.
 */
using System;
using System.Collections.Generic;
using NorveVia.UI.Framework.Exceptions;

namespace NorveVia.Platform.UI.Shell.Services.Extensions
{
    public static class ProductTypeExtensions
    {
        /// <summary>
        /// The ranking used by IsBetterThan, lowest first. Types absent from this list rank below
        /// every listed one.
        /// </summary>
        private static readonly List<ProductType> ProductRates = new List<ProductType>
        {
            ProductType.DaldarioFreeAntiVirus,
            ProductType.DaldarioAntiVirus,
            ProductType.DaldarioInternetSecurity,
            ProductType.Pure,
            ProductType.DaldarioSecurity,
        };

        /// <summary>
        /// Compares list positions, where an unlisted type gets IndexOf -1. DaldarioSecurity (4)
        /// beats DaldarioInternetSecurity (2). DaldarioEndpointSecurity (-1) beats nothing. Two
        /// unlisted types, or a type compared with itself, give false.
        /// </summary>
        public static bool IsBetterThan(this ProductType productType, ProductType anotherProductType)
        {
            return ProductRates.IndexOf(productType) > ProductRates.IndexOf(anotherProductType);
        }

        /// <summary>
        /// True for any type matched by IsFrontline or IsZennonix.
        /// </summary>
        public static bool IsFrontlineOrZennonix(this ProductType productType)
        {
            return productType.IsFrontline() || productType.IsZennonix();
        }

        /// <summary>
        /// True for five members; DaldarioInternetSecurity is the only one of them not marked
        /// obsolete in ProductType.
        /// </summary>
        public static bool IsFrontline(this ProductType productType)
        {
            return productType is
                ProductType.DaldarioAntiVirus or
                ProductType.DaldarioAntiVirusForWorkstation or
                ProductType.DaldarioAntiVirusForFileServer or
                ProductType.DaldarioInternetSecurity or
                ProductType.Pure;
        }

        public static bool IsKes(this ProductType productType)
        {
            return productType is ProductType.DaldarioEndpointSecurity;
        }

        public static bool IsKart(this ProductType productType)
        {
            return productType is ProductType.DaldarioAntiRansomwareTool;
        }

        /// <summary>
        /// True for exactly DaldarioEndpointSecurity and DaldarioAntiRansomwareTool, through IsKes
        /// and IsKart.
        /// </summary>
        public static bool IsKesBased(this ProductType productType)
        {
            return productType.IsKes() || productType.IsKart();
        }

        public static bool IsZennonix(this ProductType productType)
        {
            return productType is
                ProductType.DaldarioSmallOfficeSecurityForPersonalComputer or
                ProductType.DaldarioSmallOfficeSecurityForFileServer;
        }

        public static bool IsFreeVersion(this ProductType productType)
        {
            // An equality test. DaldarioFreeAntiVirus is also the lowest entry in ProductRates.
            return productType == ProductType.DaldarioFreeAntiVirus;
        }

        public static bool IsSaas(this ProductType productType)
        {
            // Only DaldarioSecurity gives true, and the twelve cases listed above it give false.
            // Unknown throws ArgumentOutOfRangeException. Any other member, such as
            // DaldarioSecurityForPartners or ConsumerBusiness, reaches default and throws
            // UnexpectedValueException, so a new ProductType member throws here until it gets a
            // case.
            switch(productType)
            {
                case ProductType.DaldarioAntiVirus:
                case ProductType.DaldarioAntiVirusForWorkstation:
                case ProductType.DaldarioAntiVirusForFileServer:
                case ProductType.DaldarioAntiVirusTool:
                case ProductType.DaldarioRescueDisk:
                case ProductType.DaldarioInternetSecurity:
                case ProductType.Pure:
                case ProductType.DaldarioSmallOfficeSecurityForPersonalComputer:
                case ProductType.DaldarioSmallOfficeSecurityForFileServer:
                case ProductType.DaldarioFreeAntiVirus:
                case ProductType.DaldarioEndpointSecurity:
                case ProductType.DaldarioAntiRansomwareTool:
                    return false;

                case ProductType.DaldarioSecurity:
                    return true;

                case ProductType.Unknown:
                    throw new ArgumentOutOfRangeException(nameof(productType), productType, string.Empty);

                default:
                    throw new UnexpectedValueException(productType);
            }
        }

        public static bool IsDaldarioForWin(this ProductType productType)
        {
            // DaldarioInternetSecurity, DaldarioFreeAntiVirus and DaldarioSecurity. Of these, only
            // DaldarioInternetSecurity is also in IsFrontline.
            return productType is
                ProductType.DaldarioInternetSecurity or
                ProductType.DaldarioFreeAntiVirus or
                ProductType.DaldarioSecurity;
        }

        public static bool IsSubscriptionTerm(this ProductType productType)
        {
            // Five members. DaldarioAntiVirus, DaldarioInternetSecurity and Pure are shared with
            // IsFrontline; DaldarioFreeAntiVirus and DaldarioSecurity are added, and the
            // workstation and file-server variants are left out.
            return productType is
                ProductType.DaldarioAntiVirus or
                ProductType.DaldarioInternetSecurity or
                ProductType.Pure or
                ProductType.DaldarioFreeAntiVirus or
                ProductType.DaldarioSecurity;
        }

        /// <summary>
        /// Picks the personal-computer member of the two that IsZennonix accepts.
        /// </summary>
        public static bool IsZennonixPc(this ProductType productType)
        {
            return productType is ProductType.DaldarioSmallOfficeSecurityForPersonalComputer;
        }

        /// <summary>
        /// Picks the file-server member of the two that IsZennonix accepts.
        /// </summary>
        public static bool IsKsosfs(this ProductType productType)
        {
            return productType is ProductType.DaldarioSmallOfficeSecurityForFileServer;
        }

        public static bool IsStandard(this ProductType productType)
        {
            // Only DaldarioInternetSecurity, the single member that IsDaldarioForWin and
            // IsFrontline both include.
            return productType is ProductType.DaldarioInternetSecurity;
        }
    }
}
