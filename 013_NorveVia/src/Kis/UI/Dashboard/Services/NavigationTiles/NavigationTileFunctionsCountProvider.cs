/*
 * Looks up how many functions a dashboard navigation tile shows for a components group and product
 * type, using three fixed per-group tables. GetComponentsGroupFunctionsCountByTier first checks
 * the product type against the seven types the tables hold, then asks
 * GetFunctionsCountMapByComponentsGroup for the group's table and indexes it. An unknown type or
 * group yields 0 after an error trace, and every call traces its inputs and result.
 */
using System.Collections.Generic;
using NorveVia.UI.Framework.Log;
using NorveVia.Kis.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services;

namespace NorveVia.Kis.UI.Dashboard.Services.NavigationTiles
{
    public sealed class NavigationTileFunctionsCountProvider : INavigationTileFunctionsCountProvider
    {
        /// <summary>
        /// Static and shared by all instances; the tracer is registered under "MainWindow", so each
        /// message carries the class name in brackets to show its source.
        /// </summary>
        private static readonly ComponentTracer Trace = ComponentTracer.Get("MainWindow");

        private static readonly Dictionary<ProductType, uint> ProductTypeToProtectionFunctionsCountMap = new Dictionary<ProductType, uint>
        {
            { ProductType.Consumer, 6 },
            { ProductType.KisStandard, 6 },
            { ProductType.KavStandard, 8 },
            { ProductType.KavPlus, 8 },
            { ProductType.KavGold, 7 },
            { ProductType.DashboardElement, 6 },
            { ProductType.KavPremium, 8 },
        };

        private static readonly Dictionary<ProductType, uint> ProductTypeToPrivacyFunctionsCountMap = new Dictionary<ProductType, uint>
        {
            { ProductType.Consumer, 3 },
            { ProductType.KisStandard, 4 },
            { ProductType.KavStandard, 9 },
            { ProductType.KavPlus, 14 },
            { ProductType.KavGold, 11 },
            { ProductType.DashboardElement, 5 },
            { ProductType.KavPremium, 14 },
        };

        /// <summary>
        /// Zero is a real entry for Consumer and KisStandard, so a 0 result does not by itself mean
        /// an unsupported input.
        /// </summary>
        private static readonly Dictionary<ProductType, uint> ProductTypeToPerformanceFunctionsCountMap = new Dictionary<ProductType, uint>
        {
            { ProductType.Consumer, 0 },
            { ProductType.KisStandard, 0 },
            { ProductType.KavStandard, 10 },
            { ProductType.KavPlus, 12 },
            { ProductType.KavGold, 6 },
            { ProductType.DashboardElement, 6 },
            { ProductType.KavPremium, 12 },
        };

        /// <summary>
        /// Example: (Privacy, KavPlus) passes the switch, gets the privacy table and returns 14.
        /// </summary>
        public uint GetComponentsGroupFunctionsCountByTier(ComponentsGroup group, ProductType productType)
        {
            uint result = 0;

            // These cases must match the keys of all three tables: a type listed here but missing
            // from a table makes the indexer below throw KeyNotFoundException, while a type not
            // listed only traces an error.
            switch (productType)
            {
                case ProductType.KisStandard:
                case ProductType.KavStandard:
                case ProductType.KavPlus:
                case ProductType.KavGold:
                case ProductType.DashboardElement:
                case ProductType.Consumer:
                case ProductType.KavPremium:
                    var functionCountMap = GetFunctionsCountMapByComponentsGroup(group);
                    // Null only for a group outside Protection, Privacy and Performance; the
                    // result then stays 0.
                    if (functionCountMap != null)
                    {
                        result = functionCountMap[productType];
                    }
                    break;
                default:
                    Trace.TraceError($"[{nameof(NavigationTileFunctionsCountProvider)}] Unsupported ProductType:{productType}");
                    break;
            }

            Trace.TraceInformation($"[{nameof(NavigationTileFunctionsCountProvider)}] ComponentsGroup:{group}, ProductType:{productType},  FunctionsCount:{result}");
            return result;
        }

        private Dictionary<ProductType, uint> GetFunctionsCountMapByComponentsGroup(ComponentsGroup group)
        {
            switch (group)
            {
                case ComponentsGroup.Protection:
                    return ProductTypeToProtectionFunctionsCountMap;
                case ComponentsGroup.Privacy:
                    return ProductTypeToPrivacyFunctionsCountMap;
                case ComponentsGroup.Performance:
                    return ProductTypeToPerformanceFunctionsCountMap;
                default:
                    Trace.TraceError($"[{nameof(NavigationTileFunctionsCountProvider)}] Unsupported ComponentsGroup:{group}");
                    return null;
            }
        }
    }
}
