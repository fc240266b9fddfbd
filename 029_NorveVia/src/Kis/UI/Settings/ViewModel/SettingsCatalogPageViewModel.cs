using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ProtectionComponents;
using NorveVia.Platform.UI.Settings.ViewModel;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kis.UI.Settings.ViewModel
{
    /// <summary>
    /// A settings catalog page: groups of tiles that a derived page lists. The groups are listed
    /// again on each activation, so a tile shows only while its visibility check passes; the tiles
    /// that react to activation are activated and deactivated with the page.
    /// </summary>
    public abstract class SettingsCatalogPageViewModel : BaseViewModel, IActivationAware
    {
        protected readonly ISettingsManager _settingsManager;
        private readonly IUnityContainer _container;
        private readonly ProtectionComponentInfoProvider _protectionComponentInfoProvider;
        private readonly SettingsVisibilityProvider _settingsVisibilityProvider;
        private IReadOnlyList<SettingsTileViewModel> _tiles = Array.Empty<SettingsTileViewModel>();

        protected SettingsCatalogPageViewModel(IUnityContainer container, ISettingsManager settingsManager,
            ProtectionComponentInfoProvider protectionComponentInfoProvider,
            SettingsVisibilityProvider settingsVisibilityProvider, IComponentTypeConverter componentTypeConverter,
            LicenseWarningViewModelFactory licenseWarningViewModelFactory, FeatureId featureId)
        {
            _container = Guard.EnsureArgumentIsNotNull(container, null, nameof(container));
            _settingsManager = Guard.EnsureArgumentIsNotNull(settingsManager, null, nameof(settingsManager));
            _protectionComponentInfoProvider = Guard.EnsureArgumentIsNotNull(protectionComponentInfoProvider, null, nameof(protectionComponentInfoProvider));
            _settingsVisibilityProvider = Guard.EnsureArgumentIsNotNull(settingsVisibilityProvider, null, nameof(settingsVisibilityProvider));
            Guard.ArgumentIsNotNull(componentTypeConverter, null, nameof(componentTypeConverter));
            Guard.ArgumentIsNotNull(licenseWarningViewModelFactory, null, nameof(licenseWarningViewModelFactory));
            LicenseWarningViewModel = licenseWarningViewModelFactory.Create(featureId);
        }

        public LicenseWarningViewModelBase LicenseWarningViewModel { get; }

        /// <summary>
        /// The visible tiles of each group that has any, in the order the page yields them.
        /// </summary>
        public IReadOnlyList<KeyValuePair<SettingsGroup, IReadOnlyList<SettingsTileViewModel>>> Groups { get; private set; }
            = Array.Empty<KeyValuePair<SettingsGroup, IReadOnlyList<SettingsTileViewModel>>>();

        public void Activate()
        {
            var groups = new List<KeyValuePair<SettingsGroup, IReadOnlyList<SettingsTileViewModel>>>();
            foreach (var (group, factories) in GetAvailableSettingsGroups())
            {
                var tiles = factories.Where(factory => factory.IsVisible()).Select(factory => factory.Create()).ToList();
                if (tiles.Count > 0)
                {
                    groups.Add(new KeyValuePair<SettingsGroup, IReadOnlyList<SettingsTileViewModel>>(group, tiles));
                }
            }

            Groups = groups;
            _tiles = groups.SelectMany(group => group.Value).ToList();
            foreach (var tile in _tiles.OfType<IActivationAware>())
            {
                tile.Activate();
            }
            RaisePropertyChanged(nameof(Groups));
        }

        public void Deactivate()
        {
            foreach (var tile in _tiles.OfType<IActivationAware>())
            {
                tile.Deactivate();
            }
        }

        protected abstract IEnumerable<(SettingsGroup, IEnumerable<SettingsTileFactory>)> GetAvailableSettingsGroups();

        protected Func<bool> IsVisible(SettingsTile settingsTile)
            => _settingsVisibilityProvider.GetSettingsVisibilityVerifier(settingsTile);

        protected Func<bool> IsVisible(SettingsTile settingsTile, ProtectionComponentType componentType)
            => _settingsVisibilityProvider.GetSettingsVisibilityVerifier(settingsTile, componentType);

        protected IProtectionComponent MakeProtectionComponent(ProtectionComponentType componentType)
            => new ProtectionComponent(componentType, _protectionComponentInfoProvider);

        protected T Resolve<T>() => _container.Resolve<T>();

        /// <summary>
        /// A switch tile over the settings section that <paramref name="settingsSelector"/> picks:
        /// the switch turns the section on or off and applies the change at once.
        /// </summary>
        protected SettingsTileFactory OnOffTile<TSettings>(SettingsTile settingsTile, ProtectionComponentType componentType,
            Action showSettings, Func<ISettingsManager, TSettings> settingsSelector)
            where TSettings : IEnableable, IDeferredChanges
        {
            return OnOffTile(settingsTile, componentType, (settingsManager, component) =>
                new OnOffSettingsTileViewModel(settingsTile, component, showSettings, settingsSelector(settingsManager)));
        }

        protected SettingsTileFactory OnOffTile(SettingsTile settingsTile, ProtectionComponentType componentType,
            Func<ISettingsManager, IProtectionComponent, SettingsTileViewModel> tileBuilder)
        {
            return new SettingsTileFactory(IsVisible(settingsTile, componentType),
                () => tileBuilder(_settingsManager, MakeProtectionComponent(componentType)));
        }

        private sealed class ProtectionComponent : IProtectionComponent
        {
            private readonly ProtectionComponentInfoProvider _infoProvider;

            public ProtectionComponent(ProtectionComponentType componentType, ProtectionComponentInfoProvider infoProvider)
            {
                ComponentType = componentType;
                _infoProvider = infoProvider;
            }

            public ProtectionComponentType ComponentType { get; }

            public bool IsAvailable => _infoProvider.IsAvailable(ComponentType);
        }

        private sealed class OnOffSettingsTileViewModel : SwitchSettingsTileViewModel, IActivationAware
        {
            private readonly IEnableable _settings;
            private readonly IDeferredChanges _changes;

            public OnOffSettingsTileViewModel(SettingsTile settingsType, IProtectionComponent component, Action showSettings, IEnableable settings)
                : base(settingsType, component, showSettings)
            {
                _settings = Guard.EnsureArgumentIsNotNull(settings, null, nameof(settings));
                _changes = (IDeferredChanges)settings;
            }

            public void Activate() => RaisePropertyChanged(nameof(IsOn));

            public void Deactivate()
            {
            }

            protected override bool GetState() => _settings.Enabled;

            protected override void SetState(bool enabled)
            {
                _settings.Enabled = enabled;
                _changes.ApplyChanges();
            }
        }
    }
}
