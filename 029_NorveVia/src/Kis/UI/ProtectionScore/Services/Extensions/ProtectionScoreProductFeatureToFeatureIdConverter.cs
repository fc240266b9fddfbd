/*
 * Translates protection-score ProductFeature values from the native layer into shell FeatureId
 * values through one fixed lookup table. TryGetFeatureId does the lookup and reports whether a
 * mapping exists. GetFeatureId calls it and asserts success, for callers that expect the feature
 * they pass to be mapped. The table is many-to-one: GarbageCleanerTab, LanguageTab, AccountTab and
 * ParentMonitor all map to Settings, so it cannot be turned back into a
 * FeatureId-to-ProductFeature map.
 */
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Guards;
using ProductFeature = NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore.ProductFeature;

namespace NorveVia.Kis.UI.ProtectionScore.Services.Extensions
{
    public static class ProtectionScoreProductFeatureToFeatureIdConverter
    {
        /// <summary>
        /// Built once when the class is first used and only read afterwards. PerformanceTab is
        /// mapped explicitly to FeatureId.Unknown, so for it TryGetFeatureId returns true with
        /// Unknown. A feature missing from the table returns false with Unknown, so only the bool
        /// tells the two cases apart.
        /// </summary>
        static readonly Dictionary<ProductFeature, FeatureId> _productFeatureToFeatureIdMap =
            new Dictionary<ProductFeature, FeatureId>
            {
                { ProductFeature.Vpn, FeatureId.VpnIntegration },
                { ProductFeature.AntiPingFlood, FeatureId.Firewall },
                { ProductFeature.NetworkMonitor, FeatureId.Schedulers },
                { ProductFeature.Parent, FeatureId.ParentalControl },
                { ProductFeature.ParentUsage, FeatureId.UsageAndTrafficControl },
                { ProductFeature.Zalsalio, FeatureId.PasswordManager },
                { ProductFeature.SitesControl, FeatureId.UsageAndTrafficControl },
                { ProductFeature.AntiPhising, FeatureId.AntiPhishing },
                { ProductFeature.KeyLogger, FeatureId.KeyloggerProtection },
                { ProductFeature.SecureConnection, FeatureId.SecureConnection },
                { ProductFeature.AntiPortScan, FeatureId.IntrusionShield },
                { ProductFeature.VpnTraffic, FeatureId.VpnTraffic },
                { ProductFeature.LicencesTab, FeatureId.Licensing },
                { ProductFeature.UpdaterTab, FeatureId.Update },
                { ProductFeature.PrivatePageTab, FeatureId.PrivateBrowsing },
                { ProductFeature.MobilePromoTab, FeatureId.MobilePromo },
                { ProductFeature.VPNTab, FeatureId.VpnSettings },
                { ProductFeature.UrlAdvAntiPhishing, FeatureId.UrlAdvisor },
                { ProductFeature.ContactsTab, FeatureId.Contacts },
                { ProductFeature.ProductVersionTab, FeatureId.ProductVersion },
                { ProductFeature.SupportTab, FeatureId.Support },
                { ProductFeature.EventsFilterTab, FeatureId.EventsFilter },
                { ProductFeature.GarbageCleanerTab, FeatureId.Settings },
                { ProductFeature.LanguageTab, FeatureId.Settings },
                { ProductFeature.AccountTab, FeatureId.Settings },
                { ProductFeature.ParentMonitoringTab, FeatureId.ParentalMonitoring },
                { ProductFeature.MonitorTab, FeatureId.Monitoring },
                { ProductFeature.NotificationsTab, FeatureId.Notifications },
                { ProductFeature.PerformanceTab, FeatureId.Unknown },
                { ProductFeature.FilterByDriveTab, FeatureId.DriveFilter },
                { ProductFeature.FilterByDomainTab, FeatureId.DomainFilter },
                { ProductFeature.FilterByUserTab, FeatureId.Licensing },
                { ProductFeature.ParentMonitor, FeatureId.Settings }
            };
        
        public static FeatureId GetFeatureId(ProductFeature productFeature)
        {   
            // The lookup runs inside the assertion's argument. If control continues past a failed
            // lookup, the value returned below is FeatureId.Unknown.
            Guard.Assert(TryGetFeatureId(productFeature, out var featureId), null, "TryGetFeatureId(productFeature, out var featureId)");
            return featureId;
        }

        public static bool TryGetFeatureId(ProductFeature productFeature, out FeatureId featureId)
        {
            // This does two lookups, ContainsKey and then the indexer. A missing key goes to the
            // fallback below instead of reaching the indexer, which would throw
            // KeyNotFoundException.
            if (_productFeatureToFeatureIdMap.ContainsKey(productFeature))
            {
                featureId = _productFeatureToFeatureIdMap[productFeature];
                return true;
            }

            // An out parameter must be assigned on every path, so an unmapped feature gets Unknown
            // along with the false result.
            featureId = FeatureId.Unknown;
            return false;
        }
    }
}
