/*
 * Answers which product features and platform capabilities apply, as extension methods on
 * ProductType. They compare against fixed sets of types and, for some, the running Windows version
 * from OperatingSystemInfo. The methods hold no state and recompute their result on every call.
 * The last group subscribes handlers to an IProductFeature's StateChanged event, directly or
 * through a wrapper, and removes them again.
 */
using System;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Rebranding;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.SystemInfo;

namespace NorveVia.Platform.UI.Shell.Services
{
    public static class ProductFeatureExtensions
    {
        public static bool IsMeteredConnectionLimitAvailable(this ProductType productType)
        {
            // False for both small-office types; any other type also needs Windows 8 or later, so
            // on an older system every type gets false.
            return productType != ProductType.DaldarioSmallOfficeSecurityForFileServer
                   && productType != ProductType.DaldarioSmallOfficeSecurityForPersonalComputer
                   && OperatingSystemInfo.IsWin8OrHigher;
        }

        public static bool IsScriptInjectorAvailable(this ProductType productType)
        {
            return productType != ProductType.DaldarioSmallOfficeSecurityForFileServer;
        }

        public static bool IsDnsOverHttpsAvailable(this ProductType productType)
        {
            return productType != ProductType.DaldarioSmallOfficeSecurityForFileServer
                   && productType != ProductType.DaldarioSecurityForPartners;
        }

        public static bool IsDaldarioProtectionPluginAvailable(this ProductType productType)
        {
            // Allow-list: any type not listed, such as DaldarioRescueDisk,
            // DaldarioAntiRansomwareTool or DaldarioSmallOfficeSecurityForFileServer, returns
            // false.
            switch (productType)
            {
                case ProductType.DaldarioInternetSecurity:
                case ProductType.DaldarioAntiVirus:
                case ProductType.DaldarioAntiVirusForWorkstation:
                case ProductType.DaldarioAntiVirusForFileServer:
                case ProductType.DaldarioAntiVirusTool:
                case ProductType.Pure:
                case ProductType.DaldarioSecurity:
                case ProductType.DaldarioSmallOfficeSecurityForPersonalComputer:
                case ProductType.DaldarioFreeAntiVirus:
                case ProductType.DaldarioSecurityForPartners:
                    return true;

                default:
                    return false;
            }
        }

        public static bool IsYellowWmufSupported(this ProductType productType)
        {
            return productType != ProductType.DaldarioSmallOfficeSecurityForFileServer;
        }

        public static bool IsAmsiSupported()
        {
            // Not an extension: the result depends only on the operating system, either
            // IsWin10OrHigher or IsWindowsServer16OrHigher.
            return OperatingSystemInfo.IsWin10OrHigher
                    || OperatingSystemInfo.IsWindowsServer16OrHigher;
        }

        public static bool IsIntegrityCheckAvailable(this ProductType productType)
        {
            return productType == ProductType.DaldarioSecurityForPartners;
        }

        public static bool IsIdleScanAvailable(this ProductType productType)
        {
            return productType != ProductType.DaldarioSmallOfficeSecurityForFileServer;
        }

        public static bool IsPromotionalMaterialsVisible(this ProductType productType, IRebrandingParameters rebrandingParameters)
        {
            // The rebranding setting is checked first; a null rebrandingParameters throws
            // NullReferenceException.
            return !rebrandingParameters.ShouldHidePromotionalMaterialsSettings &&
                   productType != ProductType.DaldarioFreeAntiVirus &&
                   productType != ProductType.DaldarioSecurityForPartners;
        }

        public static bool IsPasswordControlSettingsAvailable(this ProductType productType)
        {
            return productType == ProductType.DaldarioSecurity;
        }

        public static bool IsPrivacyProtectionToolFeature(this FeatureId featureId)
        {
            return featureId == FeatureId.InPrivacyBrowsing
                || featureId == FeatureId.KeyboardAssistant
                || featureId == FeatureId.HideFiles;
        }

        public static void AddWeakHandled(this IProductFeaturesProvider provider, FeatureId featureId, EventHandler handler)
        {
            // Looks the feature up by id and hands it to the IProductFeature overload.
            AddWeakHandled(provider.GetFeatureById(featureId), handler);
        }

        public static void AddWeakHandled(this IProductFeature feature, EventHandler handler)
        {
            // Subscribes the delegate returned by handler.Wrap and gives Wrap a callback that
            // removes that delegate from StateChanged. RemoveHandled with the original handler
            // detaches it only if Wrap returns that same delegate.
            feature.StateChanged += handler.Wrap(h => feature.StateChanged -= h);
        }

        public static void AddHandled(this IProductFeature feature, EventHandler handler)
        {
            // Plain subscription: the feature holds the handler until RemoveHandled is called with
            // the same delegate.
            feature.StateChanged += handler;
        }

        public static void RemoveHandled(this IProductFeature feature, EventHandler handler)
        {
            feature.StateChanged -= handler;
        }
    }
}
