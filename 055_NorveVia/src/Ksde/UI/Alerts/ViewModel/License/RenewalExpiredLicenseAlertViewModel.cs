/*
 * View model for the alert shown after a license has expired. It exposes selling-button visibility
 * and several license-state flags read live from LicenseStateService. LicenseCommand comes from
 * the factory's expired-license command, and every license change rebuilds it and refreshes all
 * properties.
 */
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.UI.Framework.Guards;
using NorveVia.Ksde.UI.Services;
using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.Ksde.UI.Services.Licensing.LicenseCommands;

namespace NorveVia.Ksde.UI.Alerts.ViewModel.License
{
    public sealed class RenewalExpiredLicenseAlertViewModel :
        LicenseAlertViewModelBase<RenewalExpiredLicenseRequest>
    {
        private readonly SellingButtonsVisibilityService _sellingButtonsVisibilityService;

        public RenewalExpiredLicenseAlertViewModel(AlertContext alertContext,
            LicenseStateService licenseStateService,
            SellingButtonsVisibilityService sellingButtonsVisibilityService,
            ILicenseAlertCommandFactory commandFactory)
            : base(alertContext, commandFactory, licenseStateService)
        {
            // Set after the base constructor has already run OnLicenseInfoChanged once.
            _sellingButtonsVisibilityService = Guard.EnsureArgumentIsNotNull(sellingButtonsVisibilityService, null, nameof(sellingButtonsVisibilityService));
        }

        public bool HideSellingButtons => _sellingButtonsVisibilityService.ShouldHideBuyButtons;

        /// <summary>
        /// Read on each get, so the value follows the current license rather than the one at alert
        /// creation.
        /// </summary>
        public bool IsSubscriptionCanceled => LicenseStateService.LicenseType.IsSubscriptionCanceled;

        public LicenseState LicenseState => LicenseStateService.LicenseType.LicenseState;

        /// <summary>
        /// True only for the exact TrialOptInExpired state.
        /// </summary>
        public bool IsTrialOptInExpired => LicenseStateService.LicenseType.LicenseState == LicenseState.TrialOptInExpired;

        protected override LicenseCommand CreateLicenseCommand(AlertContext alertContext, ILicenseAlertCommandFactory commandFactory) =>
            commandFactory.GetExpiredLicenseAlertCommand(alertContext, "RenewalExpiredLicenseAlert");

        protected override void OnLicenseInfoChanged()
        {
            base.OnLicenseInfoChanged();
            // Every property derives from license state, so all of them are refreshed after the
            // command is rebuilt.
            RaiseAllPropertiesChanged();
        }
    }
}
