/*
 * Decides whether a header tile is shown for a fixed set of feature ids that need no extra
 * services. It switches on the feature id and applies that group's rule to the feature's
 * availability, visibility and tier flags and, for some groups, the product type. Any id not
 * listed gives false.
 */
namespace NorveVia.Kis.UI.Services.Tile
{
    using NorveVia.Kis.UI.Services;
    using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
    using NorveVia.Platform.UI.Shell.Services.Extensions;
    using NorveVia.UI.Framework.IoC;

    internal sealed class DefaultTileVisibilityProvider : TileVisibilityProviderBase
    {
        internal DefaultTileVisibilityProvider(
            IProductFeature feature,
            FeatureCardTileType tileType,
            IUnityContainer container)
            : base(feature, tileType, container)
        {
        }

        /// <summary>
        /// The base IsVisible calls this only when the tile is not promoted. It returns the
        /// feature's own visibility rule alone.
        /// </summary>
        protected override bool IsVisibleCore()
        {
            // The groups differ in which flags they check. Antispam with IsAvailable and IsVisible
            // true but IsBlockedByTier true gives false. Antispam_Thunderbird and Antispam_Mailbox
            // ignore IsVisible, so a hidden but available, unblocked feature still gives true. The
            // WtsPc, Applocker and NetRqInfo groups give false in the free version whatever
            // IsVisible says. The two RestorePasswordProtection ids defer to the extension
            // helpers. A new feature id routed to this provider stays hidden until it is added to
            // an arm here.
            return this.Feature.Id switch
            {
                NorveVia.Platform.UI.Shell.Services.FeatureId.Firewall
                or NorveVia.Platform.UI.Shell.Services.FeatureId.Antispam
                or NorveVia.Platform.UI.Shell.Services.FeatureId.AntispamForOutlook
                or NorveVia.Platform.UI.Shell.Services.FeatureId.AdBanner
                or NorveVia.Platform.UI.Shell.Services.FeatureId.OnlineBanking
                or NorveVia.Platform.UI.Shell.Services.FeatureId.OnlineBankingCompanyAccount
                or NorveVia.Platform.UI.Shell.Services.FeatureId.BackupOptionDocuments
                or NorveVia.Platform.UI.Shell.Services.FeatureId.BackupOptionContacts =>            
                    Feature is { IsAvailable: true, IsVisible: true, IsBlockedByTier: false },
                NorveVia.Platform.UI.Shell.Services.FeatureId.Antispam_Thunderbird
                or NorveVia.Platform.UI.Shell.Services.FeatureId.Antispam_Mailbox =>
                    Feature is { IsAvailable: true, IsBlockedByTier: false },
                NorveVia.Platform.UI.Shell.Services.FeatureId.Scan
                or NorveVia.Platform.UI.Shell.Services.FeatureId.RootkitsScan
                or NorveVia.Platform.UI.Shell.Services.FeatureId.TorrentChecker
                or NorveVia.Platform.UI.Shell.Services.FeatureId.UpdaterFileBlacklist
                or NorveVia.Platform.UI.Shell.Services.FeatureId.Vmp =>
                    Feature.IsVisible,
                NorveVia.Platform.UI.Shell.Services.FeatureId.WtsPc
                or NorveVia.Platform.UI.Shell.Services.FeatureId.WtsPcBrCopy
                or NorveVia.Platform.UI.Shell.Services.FeatureId.WtsPcImportDocs =>
                    !ProductType.IsFreeVersion() && this.Feature.IsVisible,
                NorveVia.Platform.UI.Shell.Services.FeatureId.Applocker
                or NorveVia.Platform.UI.Shell.Services.FeatureId.Monitoring
                or NorveVia.Platform.UI.Shell.Services.FeatureId.Imitation =>
                    !ProductType.IsFreeVersion() && this.Feature.IsVisible,
                NorveVia.Platform.UI.Shell.Services.FeatureId.RemoteAssist
                or NorveVia.Platform.UI.Shell.Services.FeatureId.NetRed
                or NorveVia.Platform.UI.Shell.Services.FeatureId.PrivacyProtection
                or NorveVia.Platform.UI.Shell.Services.FeatureId.VulnerabilityMonitor
                or NorveVia.Platform.UI.Shell.Services.FeatureId.PerfOpt
                or NorveVia.Platform.UI.Shell.Services.FeatureId.SecureShopping
                or NorveVia.Platform.UI.Shell.Services.FeatureId.ShortcutsForMessengers
                or NorveVia.Platform.UI.Shell.Services.FeatureId.SoftwareUpdater =>
                    this.Feature.IsVisible,                
                NorveVia.Platform.UI.Shell.Services.FeatureId.NetRqInfo
                or NorveVia.Platform.UI.Shell.Services.FeatureId.NetRqInfoKsn1
                or NorveVia.Platform.UI.Shell.Services.FeatureId.NetRqInfoKsn2 =>
                    !ProductType.IsFreeVersion() && this.Feature.IsVisible,
                NorveVia.Platform.UI.Shell.Services.FeatureId.RestorePasswordProtection =>
                    NorveVia.Kis.UI.Services.ProductFeaturesProviderExtensions.IsAvailableAndNotBlocked(this.Feature),
                NorveVia.Platform.UI.Shell.Services.FeatureId.RestorePasswordProtectionThemida 
                => NorveVia.Kis.UI.Services.ProductFeaturesProviderExtensions.IsAvailableAndNotBlockedByMarketplaceAndTier(this.Feature),
                NorveVia.Platform.UI.Shell.Services.FeatureId.FamilyClipboardEncryption =>
                    Feature is { IsAvailable: true, IsBlockedByTier: false },
                _ => false,
            };
        }
    }
}
