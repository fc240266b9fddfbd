/*
 * Extends the base settings control view model with two object factories: one builds export
 * password confirmation objects with no arguments, and one builds import password confirmation
 * objects from a string. The constructor hands the first four dependencies to the base class and
 * keeps the two factories in read-only fields.
 */
using System;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Platform.UI.Features.Main.ViewModels.MainComponent.Services;
using NorveVia.Platform.UI.Services.Password;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Platform.UI.Settings.ViewModel.SettingsControl
{
    public class EncryptedSettingsControlViewModel : SettingsControlViewModel
    {
        public EncryptedSettingsControlViewModel(
            ProductType productType,
            ISettingsControlFacade settingsControlFacade,
            IViewNavigator viewNavigator,
            LicenseWarningViewModelFactory licenseWarningViewModelFactory,
            Func<ExportSettingsPwdConfirmationObject> exportSettingsPwdObjectFactory,
            Func<string, ImportSettingsPwdConfirmationObject> importSettingsPwdConfirmationObjectFactory)
            : base(productType, settingsControlFacade, viewNavigator, licenseWarningViewModelFactory)
        {
            // The guard runs on each factory before it is stored, so neither field can hold null.
            _exportSettingsPwdObjectFactory = Guard.EnsureArgumentIsNotNull(exportSettingsPwdObjectFactory);
            _importSettingsPwdConfirmationObjectFactory = Guard.EnsureArgumentIsNotNull(importSettingsPwdConfirmationObjectFactory);
        }

        private readonly Func<ExportSettingsPwdConfirmationObject> _exportSettingsPwdObjectFactory;
        /// <summary>
        /// The string argument is passed through to whatever import confirmation object the factory
        /// builds.
        /// </summary>
        private readonly Func<string, ImportSettingsPwdConfirmationObject> _importSettingsPwdConfirmationObjectFactory;
    }
}
