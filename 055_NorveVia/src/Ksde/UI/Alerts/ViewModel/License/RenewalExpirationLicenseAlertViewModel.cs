/*
 * View model for the alert that warns a license will expire soon. The day count comes from the
 * alert struct and is mapped to Today, Tomorrow or Days. Criticality is instead decided by whether
 * the current license state falls in a fixed set. LicenseCommand comes from the factory's
 * expiration command, and every license change refreshes all properties.
 */
using System.Windows;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.Ksde.UI.Services;
using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.Ksde.UI.Services.Licensing.LicenseCommands;

namespace NorveVia.Ksde.UI.Alerts.ViewModel.License
{
    public sealed class RenewalExpirationLicenseAlertViewModel :
        LicenseAlertViewModelBase<RenewalExpirationLicenseRequest>
    {
        private readonly SellingButtonsVisibilityService _sellingButtonsVisibilityService;

        public RenewalExpirationLicenseAlertViewModel(AlertContext alertContext,
            LicenseStateService licenseStateService,
            SellingButtonsVisibilityService sellingButtonsVisibilityService,
            ILicenseAlertCommandFactory commandFactory)
            : base(alertContext, commandFactory, licenseStateService)
        {
            // Assigned after the base constructor has already run OnLicenseInfoChanged, so the
            // field is still null during that first call.
            _sellingButtonsVisibilityService = Guard.EnsureArgumentIsNotNull(sellingButtonsVisibilityService, null, nameof(sellingButtonsVisibilityService));

            Tracer.TraceInformation($"RenewalExpirationLicenseRequest: License expires in {AlertStruct.Days} days");
        }

        /// <summary>
        /// Read from the service on each get rather than stored.
        /// </summary>
        public bool HideSellingButtons => _sellingButtonsVisibilityService.ShouldHideBuyButtons;

        public int DaysTillExpiration => AlertStruct.Days;

        public LicenseExpirationProximity ExpirationProximity => GetProximity();

        /// <summary>
        /// Depends only on the license state, not on DaysTillExpiration, so a 10-day alert can
        /// still be critical.
        /// </summary>
        public bool IsExpirationInDaysCritical => GetIsExpirationInDaysCritical(LicenseStateService);

        public LicenseState LicenseState => LicenseStateService.LicenseType.LicenseState;

        protected override LicenseCommand CreateLicenseCommand(AlertContext alertContext, ILicenseAlertCommandFactory commandFactory) =>
            commandFactory.GetExpirationLicenseAlertCommand(alertContext, "RenewalExpirationLicenseAlert");

        protected override void OnLicenseInfoChanged()
        {
            base.OnLicenseInfoChanged();
            RaiseAllPropertiesChanged();
        }

        private bool GetIsExpirationInDaysCritical(LicenseStateService licenseStateService) =>
            licenseStateService.LicenseType.LicenseState.In(new[]
            {
                LicenseState.CommercialExpiresSoon2,
                LicenseState.TrialOptInExpireSoon2,
                LicenseState.TrialOptOutCommercialCritical,
                LicenseState.TrialOptOutCancelledExpireSoon2,
                LicenseState.BrinenoSubscriptionCanceledBelowLow,
                LicenseState.BrinenoSubscriptionCanceledTomorrow,
                LicenseState.BrinenoSubscriptionCanceledToday,
                LicenseState.XspSubscriptionCanceledBelowLow,
                LicenseState.XspSubscriptionCanceledTomorrow,
                LicenseState.XspSubscriptionCanceledToday
            });

        private LicenseExpirationProximity GetProximity()
        {
            // Examples: Days 0 gives Today and Days 1 gives Tomorrow. Any other value, including 7
            // or a negative number, falls through to Days.
            switch (AlertStruct.Days)
            {
                case 0:
                    return LicenseExpirationProximity.Today;

                case 1:
                    return LicenseExpirationProximity.Tomorrow;

                default:
                    return LicenseExpirationProximity.Days;
            }
        }
    }
}
