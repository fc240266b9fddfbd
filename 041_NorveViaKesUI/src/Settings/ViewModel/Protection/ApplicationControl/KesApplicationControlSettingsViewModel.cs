/*
 * Adapts the shared application control settings view model to this product. It reports itself as
 * the Kes variant and swaps in an enable setter that asks for confirmation before the feature is
 * turned off. It recomputes locked properties after activation and again on every settings change.
 */
using System;
using NorveVia.Kis.UI.Services.ApplicationControl;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.Platform.UI.Settings.ViewModel.Protection.ApplicationControl;
using NorveVia.Platform.UI.Settings.ViewModel;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;
using NorveVia.UI.Core.Interactivity;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.ApplicationControl
{
    public sealed class KesApplicationControlSettingsViewModel : ApplicationControlSettingsViewModelBase
    {
        public KesApplicationControlSettingsViewModel(
            IApplicationControlSessionFactory applicationControlFactorySesssion, 
            IPlatformSettingsManager settingsManager,
            IApplicationControlViewLauncher applicationControlViewLauncher,
            ProductUrlProvider productUrlProvider,
            ISettingsApplier settingsApplier,
            LicenseWarningViewModelFactory licenseWarningViewModelFactory) 
            : base(applicationControlFactorySesssion, settingsManager, applicationControlViewLauncher, productUrlProvider, settingsApplier, licenseWarningViewModelFactory)
        {
            // The second lambda is true only for a false value, so only switching the feature off
            // goes through DisableConfirmationRequest before IsEnabled is assigned.
            IsEnabledConfirmablePropertySetter = new ConfirmablePropertySetter<bool>(value => IsEnabled = value, value => !value,  DisableConfirmationRequest, null, () => false);
        }

        public override bool IsKes => true;

        public override void Activate()
        {
            base.Activate();
            // Runs after base activation so that lock state is computed against the settings the
            // base has just loaded.
            UpdateLockedProperties();
        }

        protected override void SettingsChanged(object sender, EventArgs e)
        {
            TraceSettings(_facadeSettingsController.GetSettings());
            // Lock state is refreshed before IsEnabled is raised, so bindings reading IsEnabled
            // see the current locks.
            UpdateLockedProperties();
            RaisePropertyChanged(nameof(IsEnabled));
        }
    }
}
