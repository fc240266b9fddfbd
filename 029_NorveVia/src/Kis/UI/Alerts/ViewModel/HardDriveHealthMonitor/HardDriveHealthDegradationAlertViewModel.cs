/*
 * Concrete, sealed alert view model for hard drive health degradation, fixing the base's request
 * type.
 */
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Platform.Services.Alerts;

namespace NorveVia.Kis.UI.Alerts.ViewModel.HardDriveHealthMonitor {
    public sealed class HardDriveHealthDegradationAlertViewModel : HardDriveBadHealthAlertViewModel<HardDriveHealthDegradationAskAction> {
        /// <summary>
        /// Passes all three arguments straight to the base constructor, which does all of the
        /// setup.
        /// </summary>
        public HardDriveHealthDegradationAlertViewModel(
            IParameterizedAlertContext<HardDriveHealthDegradationAskAction> context,
            ViewNavigator viewNavigator,
            ProductType productType)
            : base(context, viewNavigator, productType) {
        }
    }
}
