/*
 * Lets the user pick a locale from those the product locale manager reports, and writes the choice
 * back through that manager. The constructor builds the list and calls ReloadSettings, which takes
 * the manager's current locale as the saved one and selects the matching entry. Setting
 * CurrentLocalization commits at once unless a subclass turns DeferCommit on; in that case Commit
 * or Cancel applies or drops the pending selection. HasUnCommitedChanges compares the selection
 * with the saved locale, while IsLocalizationChanged compares it with the engine's full culture
 * name.
 */
namespace NorveVia.UI.Core.Locale
{
    using System;
    using System.Collections.ObjectModel;
    using System.Diagnostics;
    using System.Linq;

    using NorveVia.UI.Core.Localization.Engine;
    using NorveVia.UI.Core.Log;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;
    using NorveVia.UI.Framework.Mvvm;

    /// <summary>
    /// View model для изменения локали.
    /// </summary>
    public class LocaleSettingsViewModel : BaseViewModel
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.LocalizationEngine);

        private readonly IProductLocaleManagerProxy _productLocaleManager;

        private Localization _currentLocalization;

        private string _savedLocale;

        protected virtual bool DeferCommit { get; } = false;

        public event EventHandler HasUncommittedChangesChanged;

        public bool IsLocalizationChanged =>
            LocalizationPropertiesManager.FullCultureName != CurrentLocalization?.Name;

        public bool IsMultilingualAssembly { get; }

        public ObservableCollection<Localization> AvailableLocalizations { get; }

        public Localization CurrentLocalization
        {
            get { return _currentLocalization; }

            set
            {
                _currentLocalization = value;

                if (!DeferCommit)
                {
                    Commit();
                }

                RaisePropertyChanged(nameof(CurrentLocalization));
                RaisePropertyChanged(nameof(HasUnCommitedChanges));
                RaisePropertyChanged(nameof(IsLocalizationChanged));
                HasUncommittedChangesChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// False when CurrentLocalization is null.
        /// </summary>
        public bool HasUnCommitedChanges => CurrentLocalization != null && CurrentLocalization.Name != _savedLocale;

        public LocaleSettingsViewModel(
            IProductLocaleManagerProxy productLocaleManager)
        {
            Guard.ArgumentIsNotNull(productLocaleManager, nameof(productLocaleManager));

            _productLocaleManager = productLocaleManager;

            AvailableLocalizations = new ObservableCollection<Localization>(
                _productLocaleManager
                    .GetSupportedLocales()
                    .Select(locale => new Localization(locale)));

            // Switching is offered only if the manager allows it and there are at least two
            // locales; with a single locale this is false.
            IsMultilingualAssembly = _productLocaleManager.CanUserSwitchLocalization()
                            && AvailableLocalizations.Count > 1;

            ReloadSettings();
        }

        public void Commit()
        {
            // With no selection there is nothing to write, and the saved locale stays as it is.
            if (_currentLocalization == null)
            {
                return;
            }

            _productLocaleManager.UpdateLocale(_currentLocalization.Name);
            // Example: the saved locale is en-US and the deferred selection is de-DE, so
            // HasUnCommitedChanges is true; after Commit the saved locale becomes de-DE and it
            // turns false.
            UpdateSavedLocale(_currentLocalization.Name);
        }

        public void Cancel()
        {
            // Rereads the manager's locale, which discards any pending selection.
            ReloadSettings();
        }

        private void ReloadSettings()
        {
            UpdateSavedLocale(_productLocaleManager.GetLocale());

            // The field is set directly, bypassing the setter, so a reload never commits; a saved
            // locale missing from the list leaves the selection null.
            _currentLocalization = AvailableLocalizations.FirstOrDefault(
                locale => locale.Name == _savedLocale);

            // A missing match is tolerated only when the assembly is not multilingual.
            Guard.Assert(CurrentLocalization != null || !IsMultilingualAssembly,
                "Current localization expected to be in the list of available localizations.");

            RaisePropertyChanged(nameof(CurrentLocalization));
            RaisePropertyChanged(nameof(IsLocalizationChanged));
            HasUncommittedChangesChanged?.Invoke(this, EventArgs.Empty);
        }

        private void UpdateSavedLocale(string localization)
        {
            _savedLocale = localization;

            Guard.IsNotNullOrEmpty(_savedLocale, "Saved locale should not be null or empty.");
            Trace.TraceInformation($"Saved locale: {_savedLocale}");

            RaisePropertyChanged(nameof(HasUnCommitedChanges));
        }
    }
}
