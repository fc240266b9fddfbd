/*
 * Builds the protection settings catalog page as three ordered groups of tiles: basic protection,
 * advanced protection and extended settings. The group list and each group's tile list are lazy
 * iterators, so nothing is computed until the base page enumerates them. Each tile is described by
 * a SettingsTileFactory that pairs a visibility result with a way to build its view model. Most
 * component tiles go through the base OnOffTile helper, and the rest use private Make methods that
 * pass the shared ViewNavigator and settings services into specific tile view models.
 */
using System;
using System.Collections.Generic;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ProtectionComponents;
using NorveVia.Kis.UI.Services.Ksn;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.SettingsTiles;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.MailAv;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AMSI;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.NetworkThreatProtection;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Settings.ViewModel;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kis.UI.Settings.ViewModel.Protection
{
    /// <summary>
    /// Page view model for the protection tab, marked for statistics with Send.Shown; it
    /// contributes only the group and tile layout and takes its other services through the base
    /// constructor.
    /// </summary>
    [UiEventStatistics(Send = Send.Shown)]
    public class ProtectionSettingsCatalogViewModel : SettingsCatalogPageViewModel
    {
        private readonly ViewNavigator _viewNavigator;
        private readonly IProductFeaturesProvider _featuresProvider;
        private readonly Func<AntiTheftSettingsTileViewModel> _antiTheftSettingsTileViewModelFactory;

        /// <summary>
        /// FeatureId.ProtectionSettings ties this page to the protection tab.
        /// </summary>
        public ProtectionSettingsCatalogViewModel(IUnityContainer container, ISettingsManager settingsManager,
            IProductFeaturesProvider featuresProvider, ProtectionComponentInfoProvider protectionComponentInfoProvider,
            SettingsVisibilityProvider settingsVisibilityProvider, IComponentTypeConverter componentTypeConverter,
            ViewNavigator viewNavigator, LicenseWarningViewModelFactory licenseWarningViewModelFactory,
            Func<AntiTheftSettingsTileViewModel> antiTheftSettingsTileViewModelFactory)
            : base(container, settingsManager, protectionComponentInfoProvider, settingsVisibilityProvider,
                componentTypeConverter, licenseWarningViewModelFactory, FeatureId.ProtectionSettings)
        {
            // Only these three arguments are null-checked here, because they are kept in this
            // class; the rest go straight to the base constructor.
            _viewNavigator = Guard.EnsureArgumentIsNotNull(viewNavigator);
            _featuresProvider = Guard.EnsureArgumentIsNotNull(featuresProvider);
            _antiTheftSettingsTileViewModelFactory =
                Guard.EnsureArgumentIsNotNull(antiTheftSettingsTileViewModelFactory);
        }

        /// <summary>
        /// The yield order fixes the group order on the page. Each inner sequence is itself an
        /// iterator, so its tiles are only produced when that group is enumerated.
        /// </summary>
        protected override IEnumerable<(SettingsGroup, IEnumerable<SettingsTileFactory>)>
            GetAvailableSettingsGroups()
        {
            yield return (SettingsGroup.BasicProtection, GetBasicProtectionNodes());
            yield return (SettingsGroup.AdvancedProtection, GetAdvancedProtectionNodes());
            yield return (SettingsGroup.ExtendedSettings, GetExtendedSettingsNodes());
        }

        private IEnumerable<SettingsTileFactory> GetBasicProtectionNodes()
        {
            // Each OnOffTile call pairs a tile id with its component type, the navigator action
            // that opens the detail page, and a lambda that picks that component's settings from
            // whichever ISettingsManager it is given.
            yield return OnOffTile(SettingsTile.FileAntiVirus, ProtectionComponentType.FileAntiVirus,
                _viewNavigator.ShowFileAntiVirusSettings,
                (ISettingsManager sm) => sm.FileAvSettings);

            yield return OnOffTile(SettingsTile.WebAntiVirus, ProtectionComponentType.WebAntiVirus,
                _viewNavigator.ShowWebAntiVirusSettings,
                (ISettingsManager sm) => sm.WebAntivirusSettings);

            yield return OnOffTile(SettingsTile.MailAntiVirus, ProtectionComponentType.MailAntiVirus,
                _viewNavigator.ShowMailAntiVirusSettings,
                (ISettingsManager sm) => sm.MailAntivirusSettings);

            yield return OnOffTile(SettingsTile.Amsi, ProtectionComponentType.Amsi,
                _viewNavigator.ShowAmsiSettings,
                (ISettingsManager sm) => sm.NativeAmsiSettings);

            yield return OnOffTile(SettingsTile.NetworkAttacksPrevention, ProtectionComponentType.NetworkAttackBlocker,
                _viewNavigator.ShowNetworkAttackBlockerSettings,
                (ISettingsManager sm) => sm.NetworkThreatProtectionSettings);

            yield return OnOffTile(SettingsTile.Firewall, ProtectionComponentType.Firewall,
                _viewNavigator.ShowFirewallSettings,
                (ISettingsManager sm) => sm.FirewallSettings);

            // Visibility is computed when this line is reached, but the tile view model is passed
            // as a method group, so it is only constructed if the factory is invoked.
            yield return new SettingsTileFactory(IsVisible(SettingsTile.WeakSettingsScan, ProtectionComponentType.WeakSettingsScan), MakeWeakSettingsScanSettingsTileViewModel);
            // Anti-theft visibility is checked by tile id alone, with no component type, and its
            // view model comes from the injected Func instead of a local Make method.
            yield return new SettingsTileFactory(IsVisible(SettingsTile.AntiTheft), _antiTheftSettingsTileViewModelFactory);
        }

        private IEnumerable<SettingsTileFactory> GetAdvancedProtectionNodes()
        {
            // System watcher uses the OnOffTile overload that builds the view model itself from
            // the settings manager and protection component, because its tile needs the navigator
            // rather than a single detail-page action.
            yield return OnOffTile(SettingsTile.SystemWatcher, ProtectionComponentType.SystemWatcher,
                (ISettingsManager sm, IProtectionComponent pc) =>
                    new SystemWatcherSettingsTileViewModel(SettingsTile.SystemWatcher, pc, sm.SystemWatcherSettings,
                        _viewNavigator));

            yield return OnOffTile(SettingsTile.ApplicationControl, ProtectionComponentType.ApplicationControl,
                _viewNavigator.ShowApplicationControlSettings,
                (ISettingsManager sm) => sm.ApplicationControlSettings);

            // The Ksn tile is gated on both tile id and component type, while self defence below
            // is gated on tile id only.
            yield return new SettingsTileFactory(IsVisible(SettingsTile.Ksn, ProtectionComponentType.Ksn), MakeKsnSettingsViewModel);
            yield return new SettingsTileFactory(IsVisible(SettingsTile.SelfDefence), MakeSelfDefenceViewModel);
        }

        /// <summary>
        /// The weak settings scan tile also receives the features provider, which is the reason
        /// that field is kept.
        /// </summary>
        private SettingsTileViewModel MakeWeakSettingsScanSettingsTileViewModel()
        {
            return new WeakSettingsScanSettingsTileViewModel(SettingsTile.WeakSettingsScan, _settingsManager,
                                                             _featuresProvider,
                                                             _viewNavigator);
        }

        private IEnumerable<SettingsTileFactory> GetExtendedSettingsNodes()
        {
            // The extended settings tiles are gated by tile id only and are not bound to any
            // protection component.
            yield return new SettingsTileFactory(IsVisible(SettingsTile.Network), MakeNetworkTile);
            yield return new SettingsTileFactory(IsVisible(SettingsTile.ReportsAndQuarantine), MakeReportsAndQuarantineTile);
            yield return new SettingsTileFactory(IsVisible(SettingsTile.ThreatsAndExclusion), MakeThreatsAndExclusionsTile);
        }

        private SettingsTileViewModel MakeKsnSettingsViewModel()
        {
            // KsnInfoProvider and IAgreementsManagerProxy are resolved from the container each
            // time this tile is built, not held as fields.
            return new KsnSettingsTileViewModel(SettingsTile.Ksn, MakeProtectionComponent(ProtectionComponentType.Ksn), this.Resolve<KsnInfoProvider>(), _viewNavigator, this.Resolve<IAgreementsManagerProxy>());
        }

        private SettingsTileViewModel MakeSelfDefenceViewModel()
        {
            return new SelfDefenceSettingsTileViewModel(SettingsTile.SelfDefence, _settingsManager, _viewNavigator);
        }

        private SettingsTileViewModel MakeNetworkTile()
        {
            // Network and reports tiles are plain SettingsTileViewModel instances that only carry
            // a navigation action.
            return new SettingsTileViewModel(SettingsTile.Network, _viewNavigator.ShowNetworkSettingsPage);
        }

        private SettingsTileViewModel MakeReportsAndQuarantineTile()
        {
            return new SettingsTileViewModel(SettingsTile.ReportsAndQuarantine, _viewNavigator.ShowReportsAndQuarantineSettingsPage);
        }

        private SettingsTileViewModel MakeThreatsAndExclusionsTile()
        {
            // This tile gets its ISettingsManager by resolving it from the container at build
            // time, not from the base _settingsManager used by the other tiles.
            return new ThreatsAndExclusionsTileViewModel(SettingsTile.ThreatsAndExclusion, this.Resolve<ISettingsManager>(), _viewNavigator);
        }
    }
}
