using NorveVia.UI.Common;
using NorveVia.Kis.UI.Settings.ViewModel.Common;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Settings;
using System;
using System.Windows.Input;

namespace NorveVia.Kes.UI.Settings.ViewModel.Common
{
    /// <summary>
    /// Base for all settings ViewModels.
    /// </summary>
    /// <typeparam name="TSettings">Settings type.</typeparam>
    public abstract class SettingsViewModelBase<TSettings> : LockedPolicyBindableViewModel<TSettings>
        where TSettings : class
    {
        protected SettingsViewModelBase(ISettings<TSettings> settingsManager) : this(settingsManager, "Settings")
        {
        }

        protected SettingsViewModelBase(ISettings<TSettings> settingsManager, string traceComponent) : base(traceComponent)
        {
            // Null is rejected before the Changed handler is attached, so the subscription below
            // always has a monitor to attach to.
            Guard.ArgumentIsNotNull(settingsManager);
            SettingsMonitor = settingsManager;

            // The test is on the monitor's runtime type and is done once, so IsEnableable stays
            // fixed afterwards.
            IsEnableable = SettingsMonitor is IEnableable;
            // The handler is attached for the monitor's lifetime and is not detached here.
            SettingsMonitor.Changed += OnSettingsChanged;
            // The URL is resolved only when the command runs; CanExecute checks only that HelpUri
            // exists, not its value.
            LearnMoreCommand = new DelegateCommand(() => WebBrowserLauncher.OpenInDefaultBrowserAsync(() => HelpUri.Value), () => HelpUri != null);
        }

        /// <summary>
        /// Command for opening general setting page with help.
        /// </summary>
        public ICommand LearnMoreCommand { get; }

        /// <summary>
        /// Canged property for show/hide enable-deisble view inside setting element.
        /// </summary>
        public bool IsEnableable { get; }

        /// <summary>
        /// The component's on/off switch: the settings monitor's own switch where it has one (see IsEnableable);
        /// pages that bind the switch to a settings field override it.
        /// </summary>
        public virtual bool IsEnabled
        {
            get => SettingsMonitor is IEnableable enableable && enableable.Enabled;
            set
            {
                if (SettingsMonitor is IEnableable enableable)
                    enableable.Enabled = value;
            }
        }

        /// <summary>
        /// Settings.
        /// </summary>
        protected sealed override TSettings Model => Settings;

        /// <summary>
        /// Setting getter.
        /// </summary>
        protected TSettings Settings => SettingsMonitor.GetSettings();

        /// <summary>
        /// Interface for get original and modified settings.
        /// </summary>
        protected ISettings<TSettings> SettingsMonitor { get; }

        /// <summary>
        /// Getter for Url on help.
        /// </summary>
        protected virtual Lazy<string> HelpUri { get; }

        /// <summary>
        /// Changes provided setting section and applies the whole setting model.
        /// </summary>
        protected void ApplySettings(Action<TSettings> change) => SettingsMonitor.Apply(change);

        /// <summary>
        /// Notification of settings changed.
        /// </summary>
        protected virtual void OnSettingsChangedCore() { }

        /// <summary>
        /// Change setting and apply.
        /// </summary>
        protected override void ChangeModel(Action<TSettings> change) => SettingsMonitor.Apply(change);

        /// <summary>
        /// Method for checking rules state.
        /// It compares the current rule state with its original state.
        /// The method is useful for checking that all rules have been disabled.
        /// </summary>
        /// <returns>true - all rules changed on off, otherwise - false.</returns>
        protected bool AllRulesDisabledCheck(Func<TSettings, bool> check)
        {
            // Returns true only on a transition into the all-disabled state; for example, current
            // disabled and original enabled gives true.
            Tracer.TraceInformation("AllRulesDisabledCheck: check current rules state");
            var currentSetting = Settings;
            var isAllDisabled = check(currentSetting);

            Tracer.TraceInformation("AllRulesDisabledCheck: check previous rules state");
            // Compares against the original settings, the state before any uncommitted edits.
            var previousSetting = SettingsMonitor.GetOriginalSettings();
            var isNeedToPopUp = isAllDisabled && !check(previousSetting);

            Tracer.TraceInformation($"AllRulesDisabledCheck: allRulesDisabled = {isAllDisabled}, rules turned off = {isNeedToPopUp}");

            return isNeedToPopUp;
        }

        /// <summary>
        /// The reload hook runs before the broad property notification, so derived state is
        /// refreshed by the time bindings read it.
        /// </summary>
        private void OnSettingsChanged(object sender, EventArgs e)
        {
            ReloadSettings();
            RaiseAllPropertiesChanged();
        }

        private void ReloadSettings() => OnSettingsChangedCore();
    }
}
