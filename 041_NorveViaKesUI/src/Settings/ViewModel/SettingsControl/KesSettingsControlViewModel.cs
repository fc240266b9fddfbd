/*
 * Extends the encrypted settings import and export control with a KSVLA availability flag taken
 * from an injected service. After a successful import, it first shows a KSVLA warning dialog when
 * the service reports availability. It then raises a separate request if the result code says the
 * password could not be imported.
 */
using System;
using NorveVia.Kes.UI.Services.KSVLA;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.UI.Settings.ViewModel;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.Platform.UI.Settings.ViewModel.SettingsControl;

namespace NorveVia.Kes.UI.Settings.ViewModel.SettingsControl
{
    public sealed class KesSettingsControlViewModel : EncryptedSettingsControlViewModel
    {
        private readonly IKsvlaAvailabilityService _ksvlaAvailabilityService;

        public KesSettingsControlViewModel(
            ProductType productType,
            ISettingsControlFacade settingsControlFacade,
            IViewNavigator viewNavigator,
            LicenseWarningViewModelFactory licenseWarningViewModelFactory,
            Func<ExportSettingsPwdConfirmationObject> exportSettingsPwdObjectFactory,
            Func<string, ImportSettingsPwdConfirmationObject> importSettingsPwdConfirmationObjectFactory,
            IKsvlaAvailabilityService ksvlaAvailabilityService)
            : base(productType, settingsControlFacade, viewNavigator, licenseWarningViewModelFactory,
                exportSettingsPwdObjectFactory, importSettingsPwdConfirmationObjectFactory)
        {
            // A null service is rejected at construction, so IsKsvlaAvailable reads it without a
            // check.
            _ksvlaAvailabilityService = Guard.EnsureArgumentIsNotNull(ksvlaAvailabilityService);
        }

        /// <summary>
        /// Queried from the service on every read rather than stored in this object.
        /// </summary>
        public override bool IsKsvlaAvailable => _ksvlaAvailabilityService.IsKsvlaAvailable;

        protected override void OnImportSettingsSucceeded(ResultCode warning)
        {
            if (IsKsvlaAvailable)
                ViewNavigator.ShowParametersImportKsvlaWarningDialog();

            // This check does not depend on the KSVLA one, so one import can produce both the
            // dialog and this request.
            if (warning == ResultCode.SettingsCannotImportPassword)
                PasswordNotImportedWarningRequest.Raise();
        }
    }
}
