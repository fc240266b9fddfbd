/*
 * Presents the URL advisor part of the web antivirus settings to the view. It turns enum-valued
 * settings into booleans, builds one view model per content category, and writes every change back
 * through the configurable settings value. The constructor decides availability from the product
 * type. When the feature is unavailable, the settings option stays empty, getters return defaults
 * and writes are refused. Activate subscribes to settings notifications and loads the categories,
 * and Deactivate must be called to unsubscribe. External changes reload the categories on the UI
 * thread, and Commit pushes the combined adult-content state into the settings.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Collections.ObjectModel;
using System.Linq;
using NorveVia.Kis.UI.ParentalControl.Service;
using NorveVia.Kis.UI.ParentalControl.ViewModel;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Configurable;
using NorveVia.Kis.UI.Settings;
using NorveVia.Kis.UI.Settings.ViewModel.Common;
using NorveVia.Kis.UI.WebAntiVirus.Services;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv;
using NorveVia.Platform.UI.Settings.Protection.Settings;
using NorveVia.Platform.UI.Settings.Protection.Settings.WebAntiVirus;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Help;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Common.Eka;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Platform.UI.Settings.ViewModel.Protection.WebAntivirus
{
    /// <summary>
    /// Bound properties are mapped by name onto settings paths with Bind, so a property name passed
    /// to GetValue or SetValue must match one of the four names bound in the constructor.
    /// </summary>
    public sealed class UrlAdvisorSettingsViewModel :
        LockedPolicyBindableViewModel<Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv.Settings>, IActivationAware
    {
        /// <summary>
        /// Empty when the feature is unavailable. Every accessor checks HasValue before touching
        /// Value.
        /// </summary>
        private Option<IConfigurableValue<Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv.Settings>> _settings;
        /// <summary>
        /// Kept as concrete commands so the IsBlackListed setter can raise CanExecuteChanged on
        /// them.
        /// </summary>
        private readonly DelegateCommand _showBlackList;
        private readonly DelegateCommand _showWhiteList;
        /// <summary>
        /// Lazy, so the provider is only created if something reads Value.
        /// </summary>
        private readonly Lazy<ProductUrlProvider> _productUrlProvider;

        public UrlAdvisorSettingsViewModel(
            ProductType productType,
            IConfigurableValue<Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv.Settings> settings,
            IDefferedChangesViewModel defferedChangesViewModel,
            IProductFeaturesProvider productFeaturesProvider,
            IWebAntiVirusViewLauncher viewLauncher,
            Lazy<ProductUrlProvider> productUrlProvider)
        {
            Guard.ArgumentIsNotNull(settings);
            Guard.ArgumentIsNotNull(defferedChangesViewModel);
            Guard.ArgumentIsNotNull(productFeaturesProvider);
            Guard.ArgumentIsNotNull(viewLauncher);
            Guard.ArgumentIsNotNull(productUrlProvider);

            _productUrlProvider = productUrlProvider;

            WebCategories = new ObservableCollection<WebsiteCategoryViewModel>();

            // Availability is fixed here for the lifetime of the instance, and the later branches
            // rely on it.
            IsAvailable = productType.IsDaldarioProtectionPluginAvailable();

            if (IsAvailable)
            {
                _settings = Option.Some(settings);

                // The bindings exist only when settings are present; without them,
                // GetValueOrDefault never reaches GetValue.
                this.Bind("IsBlackListed", s => s.UrlAdvisorSettings.UrlCheckScope.Value);
                this.Bind("ShouldCheckUrls", s => s.UrlAdvisorSettings.CheckUrls.Value);
                this.Bind("ShouldCheckAllUrls", s => s.UrlAdvisorSettings.UrlCheckWebPagesMode.Value);
                this.Bind("ShouldShowWebCategories", s => s.UrlAdvisorSettings.ShowContentCategoryInfo.Value);
            }
            else
            {
                _settings = Option<IConfigurableValue<Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv.Settings>>.None;
            }

            // The list editors receive a new commitable transaction on each launch. Only one of
            // the two commands is executable at a time, chosen by the current check scope.
            var command = new DelegateCommand(
                () => viewLauncher.ShowWebAntivirusBlackList(_settings.Value.BeginCommitableTransaction(), defferedChangesViewModel),
                () => _settings.HasValue && IsBlackListed);

            _showBlackList = command;
            ShowBlackList = command;

            command = new DelegateCommand(
                () => viewLauncher.ShowWebAntivirusWhiteList(_settings.Value.BeginCommitableTransaction(), defferedChangesViewModel),
                () => _settings.HasValue && !IsBlackListed);

            _showWhiteList = command;
            ShowWhiteList = command;

            LearnMoreCommand = new NavigateExternalCommand(LearnMoreAboutCategories);
        }

        public bool IsAvailable { get; }

        public bool IsBlackListed
        {
            // True only for URL_CLOUD. With no settings, the default UrlCheckScope is compared
            // instead.
            get => GetValueOrDefault<UrlCheckScope>(nameof(IsBlackListed)) == UrlCheckScope.URL_CLOUD;
            set
            {
                // The commands are re-queried only when SetValue reports true. The override
                // returns false when settings are absent.
                if (SetValue(nameof(IsBlackListed), value ? UrlCheckScope.URL_CLOUD : UrlCheckScope.URL_SITE))
                {
                    ((BaseCommand)_showBlackList).RaiseCanExecuteChanged();
                    ((BaseCommand)_showWhiteList).RaiseCanExecuteChanged();
                }
            }
        }

        public bool ShouldCheckUrls
        {
            get => GetValueOrDefault<bool>(nameof(ShouldCheckUrls));
            set => SetValue(nameof(ShouldCheckUrls), value);
        }

        public bool ShouldCheckAllUrls
        {
            // Without settings this falls back to SEARCH_ENGINE_ONLY, so the property reads false.
            get => GetValueOrDefault(nameof(ShouldCheckAllUrls), UrlCheckWebPagesMode.SEARCH_ENGINE_ONLY) == UrlCheckWebPagesMode.All_URLS;
            set => SetValue(nameof(ShouldCheckAllUrls), value ? UrlCheckWebPagesMode.All_URLS : UrlCheckWebPagesMode.SEARCH_ENGINE_ONLY);
        }

        public bool ShouldShowWebCategories
        {
            get => GetValueOrDefault<bool>(nameof(ShouldShowWebCategories));
            set => SetValue(nameof(ShouldShowWebCategories), value);
        }

        public ObservableCollection<WebsiteCategoryViewModel> WebCategories { get; private set; }

        /// <summary>
        /// A tri-state over the two adult categories: true if both are enabled, false if both are
        /// disabled, and null if they differ or the feature is unavailable. Sexuality and
        /// SexuallyExplicit are only assigned in LoadWebCategories, so they must be read after
        /// Activate has loaded the settings.
        /// </summary>
        public bool? AdultContentGroupEnabled
        {
            get
            {
                if (IsAvailable)
                {
                    if (SexuallyExplicit.IsEnabled && Sexuality.IsEnabled)
                    {
                        return true;
                    }

                    if (!Sexuality.IsEnabled && !SexuallyExplicit.IsEnabled)
                    {
                        return false;
                    }
                }

                return null;
            }
            set
            {
                // A null from an indeterminate checkbox is ignored. Otherwise both categories take
                // the same value, which makes the getter return that value.
                if (value.HasValue && IsAvailable)
                {
                    SexuallyExplicit.IsEnabled = value.Value;
                    Sexuality.IsEnabled = value.Value;
                    RaisePropertyChanged(nameof(AdultContentGroupEnabled));
                }
            }
        }

        /// <summary>
        /// Kept outside WebCategories because the adult group is shown through
        /// AdultContentGroupEnabled.
        /// </summary>
        public WebsiteCategoryViewModel Sexuality { get; private set; }
        public WebsiteCategoryViewModel SexuallyExplicit { get; private set; }

        public System.Windows.Input.ICommand ShowBlackList { get; }

        public System.Windows.Input.ICommand ShowWhiteList { get; set; }

        public System.Windows.Input.ICommand LearnMoreCommand { get; }

        /// <summary>
        /// Properties are raised even when the feature is unavailable, so the view still reads the
        /// default values.
        /// </summary>
        public void Activate()
        {
            if (IsAvailable)
            {
                _settings.Value.ValueChanged += OnValueChanged;
                _settings.Value.Configured += OnConfigured;

                LoadSettings();
            }

            RaiseAllPropertiesChanged();
        }

        /// <summary>
        /// Must pair with Activate. Otherwise the handlers stay attached to the settings value.
        /// </summary>
        public void Deactivate()
        {
            if (IsAvailable)
            {
                _settings.Value.ValueChanged -= OnValueChanged;
                _settings.Value.Configured -= OnConfigured;
            }
        }

        /// <summary>
        /// GetValueOrDefault turns null into false. For example, Sexuality enabled with
        /// SexuallyExplicit disabled gives null, then false, so every category returned for Adult
        /// is removed.
        /// </summary>
        public void Commit()
        {
            var adultCategories = UrlAdvisorCategoriesConverter.GetWebsiteCategories(UIWebsitesCategory.Adult);
            var shouldAdultCategoriesBeEnabled = AdultContentGroupEnabled.GetValueOrDefault();
            ApplyCategories(adultCategories, shouldAdultCategoriesBeEnabled);
        }

        /// <summary>
        /// The base class reads and writes through this model, which is null when unavailable.
        /// </summary>
        protected override Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv.Settings Model =>
            _settings.HasValue ? _settings.Value.Value : null;

        protected override bool IsUnlockedProperty(string propertyName) =>
            _settings.HasValue ? base.IsUnlockedProperty(propertyName) : false;

        protected override bool SetValue<TValue>(string propertyName, TValue value, Action onChanged = null) =>
            _settings.HasValue ? base.SetValue(propertyName, value, onChanged) : false;

        /// <summary>
        /// Every property is raised after the change, because one settings change can affect
        /// several bound properties.
        /// </summary>
        protected override void ChangeModel(Action<Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv.Settings> change)
        {
            _settings.Do(settings => settings.Configure(change));
            RaiseAllPropertiesChanged();
        }

        /// <summary>
        /// Both notifications reload asynchronously on the UI thread, since WebCategories and the
        /// category view models are UI-bound.
        /// </summary>
        private void OnValueChanged(Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv.Settings oldValue, Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv.Settings newValue) =>
            InUiAsync(LoadSettings);

        private void OnConfigured() => InUiAsync(LoadSettings);

        /// <summary>
        /// Avoids calling GetValue on an unbound property when settings are absent.
        /// </summary>
        private TValue GetValueOrDefault<TValue>(string propertyName, TValue defaultValue = default) =>
            _settings.HasValue ? GetValue<TValue>(propertyName) : defaultValue;

        private void LoadSettings()
        {
            _settings.Do(settingsConfigurator =>
            {
                // The category view models are built from a deep copy, so later edits to the live
                // settings do not change the snapshot they were created from.
                var currentSettings = settingsConfigurator.Value.DeepCopy();

                // The setter of WebCategories does not notify by itself. The
                // RaiseAllPropertiesChanged call below publishes the new collection.
                WebCategories = LoadWebCategories(currentSettings);

                Tracer.TraceInformation("WebAv: LoadSettings() UrlAdvisorSettings.ContentCategories = [" +
                    string.Join(", ", currentSettings.UrlAdvisorSettings.ContentCategories.Value) + "]");

                RaiseAllPropertiesChanged();
            });
        }

        private ObservableCollection<WebsiteCategoryViewModel> LoadWebCategories(Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv.Settings currentSettings)
        {
            // One list instance is shared by all category view models created below, so each one
            // reads the same snapshot of enabled categories.
            var displayedCategories = currentSettings.UrlAdvisorSettings.ContentCategories.Value.ToList();

            Sexuality = new WebsiteCategoryViewModel(
                UIWebsitesCategory.Sexuality, displayedCategories, ApplyCategories);

            SexuallyExplicit = new WebsiteCategoryViewModel(
                UIWebsitesCategory.SexuallyExplicit, displayedCategories, ApplyCategories);

            // Unknown and the three adult categories are kept out of the list. Adult content is
            // handled by the two separately built view models.
            return new ObservableCollection<WebsiteCategoryViewModel>(
                GetVisibleWebCategories()
                .Where(category => !_excludedCategories.Contains(category))
                .Select(c => new WebsiteCategoryViewModel(c, displayedCategories, ApplyCategories)));
        }

        /// <summary>
        /// Callback used by every category view model and by Commit. The edit runs inside
        /// Configure, so it is applied to the settings value.
        /// </summary>
        private void ApplyCategories(IEnumerable<ContentCategory> changedCategories, bool shouldEnable)
        {
            _settings.Do(settingsConfigurator => settingsConfigurator.Configure(s =>
            {
                Tracer.TraceInformation("WebAv: Saving UrlAdvisorSettings.DisplayedCategories = [" +
                    string.Join(", ", s.UrlAdvisorSettings.ContentCategories.Value) + "]");

                if (shouldEnable)
                {
                    // Except adds only categories not already present and drops duplicates in the
                    // input. Enabling a category twice therefore never duplicates it in the list.
                    changedCategories
                    .Except(s.UrlAdvisorSettings.ContentCategories.Value)
                    .ForEach(c => s.UrlAdvisorSettings.ContentCategories.Value.Add(c));
                }
                else
                {
                    // Each changed category is removed. A category that is not in the list is
                    // simply passed to Remove.
                    changedCategories
                    .ForEach(c => s.UrlAdvisorSettings.ContentCategories.Value.Remove(c));
                }

                Tracer.TraceInformation("WebAv: Saved UrlAdvisorSettings.DisplayedCategories = [" +
                    string.Join(", ", s.UrlAdvisorSettings.ContentCategories.Value) + "]");
            }));
        }

        /// <summary>
        /// Opens the help topic that describes the parental control website categories.
        /// </summary>
        private static void LearnMoreAboutCategories() => HelpProvider.ShowHelpTopic(HelpProvider.HelpInfo.GetTopicId("ParentalControlCategories"));

        private void ApplyChanges(Action<Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv.Settings> action) =>
            _settings.Do(settings => settings.Configure(action));

        /// <summary>
        /// Static and readonly. It is used both by the visible-category filter and by
        /// LoadWebCategories.
        /// </summary>
        private static readonly UIWebsitesCategory[] _excludedCategories = new UIWebsitesCategory[] { UIWebsitesCategory.Unknown, UIWebsitesCategory.Sexuality, UIWebsitesCategory.Adult, UIWebsitesCategory.SexuallyExplicit };
        private static IEnumerable<UIWebsitesCategory> GetVisibleWebCategories() => EnumOperations.GetMembers<UIWebsitesCategory>().Where(c => !_excludedCategories.Contains(c));

        /// <summary>
        /// Collects, from every inconsistent category view model, the categories it reports as
        /// absent from the settings. It then asserts that none were found and prints them as
        /// numeric values in the message.
        /// </summary>
        private static void ProveWebCategoriesAreConsitent(IEnumerable<WebsiteCategoryViewModel> webCategories)
        {
            var absentCategories = webCategories
                .Where(category => !category.IsConsistent)
                .SelectMany(category => category.CategoriesAbsentInSettings)
                .ToList();

            var test = !absentCategories.Any();
            Guard.Assert(test, 
                $"These categories are absent in settings: {absentCategories.Select(category => (uint)category).Dump(false, false)}");
        }
    }
}
