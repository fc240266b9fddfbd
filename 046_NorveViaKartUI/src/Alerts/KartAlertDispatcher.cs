#nullable enable

#region Using Directives

using NorveVia.Kis.UI.Alerts.Services;
using NorveVia.Kis.UI.Alerts.View;
using NorveVia.Kart.UI.Alerts.View;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Alerts;
using NorveVia.Platform.UI.Alerts.View;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Autotests;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Core.Serialization;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Alerts.Container;
using NorveVia.UI.Platform.Services.Controls;

#endregion

namespace NorveVia.Kart.UI.Alerts
{

    /// <summary>
    /// Provides Kart-specific handlers for particular notifications.
    /// </summary>
    public sealed class KartAlertDispatcher : PlatformAlertDispatcher, IAlertDispatcher
    {

        /// <summary>
        /// All dependencies are handed straight to the platform dispatcher; note that the base
        /// constructor takes the window factory before the view factory and the queue after the
        /// serializer, so the order here differs from the parameter list.
        /// </summary>
        public KartAlertDispatcher(
            AlertViewFactory alertViewFactory,
            AlertWindowFactory<AlertWindow> alertWindowFactory,
            VisibleWindows visibleWindows,
            ViewNavigationEvents viewNavigationEvents,
            AlertQueueWithCancelation alertQueueWithCancelation,
            NotificationViewStatistics viewStatistics,
            IStructSerializer structSerializer,
            IProductExitLocker productExitLocker,
            FeatureControlledService<ISideBySideProtectionSwitch> sbsProtectionSwitch,
            FeatureControlledService<SideBySideProtectionEventsSubscription> sbsProtectionEventsSubscription
        ) : base(alertWindowFactory,
            alertViewFactory,
            visibleWindows,
            viewNavigationEvents,
            viewStatistics,
            structSerializer,
            alertQueueWithCancelation,
            productExitLocker,
            sbsProtectionSwitch,
            sbsProtectionEventsSubscription
        )
        {
        }

        /// <summary>
        ///     Processes the KES cloud.
        /// </summary>
        /// <param name="cancelableAskAction">The cancelable ask action.</param>
        public RequestResult ProcessKesCloudAlert(CancelableAskAction cancelableAskAction)
            => ProcessCancelableAlert<KesCloudAlertView, KesCloudAlert>(cancelableAskAction);

        /// <summary>
        ///     Processes KES trial alert.
        /// </summary>
        /// <param name="cancelableAskAction">The cancelable ask action.</param>
        public RequestResult ProcessKesTrialAlert(CancelableAskAction cancelableAskAction)
            => ProcessCancelableAlert<KesTrialAlertView, KesTrialAlert>(cancelableAskAction);

        /// <summary>
        ///     Processes Kart silent installation failed alert.
        /// </summary>
        /// <param name="cancelableAskAction">The cancelable ask action.</param>
        public RequestResult ProcessKartSilentInstallationFailedAlert(CancelableAskAction cancelableAskAction)
            => ProcessCancelableAlert<SilentInstallationFailedAlert, InstallNewVersionAlert>(cancelableAskAction);

        /// <summary>
        ///     Processes Kart new version installed alert.
        /// </summary>
        /// <param name="cancelableAskAction">The cancelable ask action.</param>
        public RequestResult ProcessKartNewVersionInstalledAlert(CancelableAskAction cancelableAskAction)
            => ProcessCancelableAlert<View.NewVersionInstalledAlert, NorveVia.Platform.NativeInterop.Structs.NewVersionInstalledAlert>(cancelableAskAction);

        /// <summary>
        ///     Processes Kart rate us alert.
        /// </summary>
        /// <param name="cancelableAskAction">The cancelable ask action.</param>
        public RequestResult ProcessKartRateUsAlert(CancelableAskAction cancelableAskAction)
            => ProcessCancelableAlert<View.RateUsAlert, NorveVia.Platform.NativeInterop.Structs.RateUsAlert>(cancelableAskAction);

        /// <summary>
        ///     Processes Kart update installed alert.
        /// </summary>
        /// <param name="cancelableAskAction">The cancelable ask action.</param>
        public RequestResult ProcessKartUpdateInstalledAlert(CancelableAskAction cancelableAskAction)
            => ProcessCancelableAlert<View.UpdateInstalledAlert, NorveVia.Platform.NativeInterop.Structs.UpdateInstalledAlert>(cancelableAskAction);

        /// <summary>
        /// Processes exit product alert.
        /// </summary>
        /// <param name="cancelableAskAction">The cancelable ask action.</param>
        /// <returns>request result.</returns>
        public RequestResult ProcessExitProductAlert(CancelableAskAction cancelableAskAction)
            => ProcessCancelableAlert<ExitProductAlertView, ExitProductAlert>(cancelableAskAction);
    }
}
