/*
 * Wraps AlertWindowController and drops some alerts before any window is made. Only
 * VpnProviderForcedSwitchRequest alerts can be dropped; every other kind goes straight to the
 * inner controller. A dropped alert gets the Decided result on its context, and that result is
 * returned to the caller.
 */
namespace NorveVia.Ksde.UI.Alerts
{
    using NorveVia.Ksde.UI.Extensions;
    using NorveVia.Ksde.UI.Log;
    using NorveVia.Ksde.UI.Services.VpnProviderMode.EmergencyChange;
    using NorveVia.Ksde.UI.Services.ViewNavigation;
    using NorveVia.Platform.NativeInterop.Eka.Ksde;
    using NorveVia.UI.Framework.Extensions.Objects;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;
    using NorveVia.UI.Platform.Services;

    public sealed class FilteringAlertWindowController
    {
        private readonly AlertWindowController _innerController;
        private readonly VisibleViewsController _visibleViewsController;
        private readonly IVpnConnectionController _vpnConnectionController;
        private readonly VpnProviderEmergencyChangeLogic _vpnProviderEmergencyChangeLogic;

        private static readonly ComponentTracer Tracer = ComponentTracer.Get(TraceComponents.Alert);

        public FilteringAlertWindowController(AlertWindowController innerController, VisibleViewsController visibleViewsController, IVpnConnectionController vpnConnectionController, VpnProviderEmergencyChangeLogic vpnProviderEmergencyChangeLogic)
        {
            _innerController = Guard.EnsureArgumentIsNotNull(innerController);
            _visibleViewsController = Guard.EnsureArgumentIsNotNull(visibleViewsController);
            _vpnConnectionController = Guard.EnsureArgumentIsNotNull(vpnConnectionController);
            _vpnProviderEmergencyChangeLogic = Guard.EnsureArgumentIsNotNull(vpnProviderEmergencyChangeLogic);
        }

        public RequestResult ShowAlert(AlertContext context)
        {
            if (IsFilteredOut(context))
            {
                // The same Decided value is set on the context and returned, so callers see the
                // alert as settled without a window.
                const RequestResult result = RequestResult.Decided;
                context.TrySetRequestResult(result);

                return result;
            }

            return _innerController.ShowAlert(context);
        }

        private bool IsFilteredOut(AlertContext context)
        {
            if (context.Struct is VpnProviderForcedSwitchRequest vpnProviderForcedSwitchRequest)
            {
                // currentStep is used below even when no initial step is found; in that case this
                // flag drops the alert on its own.
                var hasNoInitialStep = !_vpnProviderEmergencyChangeLogic.HasInitialStepFromInfo(
                    vpnProviderForcedSwitchRequest.Info,
                    out var currentStep);

                // Only the two premium-to-premium steps let the alert through; any other step
                // drops it.
                var notPaidToPaidScenario = currentStep.NotIn(
                    VpnProviderEmergencyChangeLogicStep.PremiumToPremiumWithKillSwitchOnNotification,
                    VpnProviderEmergencyChangeLogicStep.PremiumToPremiumVpnStatement);

                var isNotVpnConnectedOrConnecting = !_vpnConnectionController.GetConnectionInfo().IsConnectedOrConnecting();

                var mainWindowVisible = _visibleViewsController.IsMainWindowVisible;

                // Any one condition is enough to drop the alert. Example: an initial step is
                // found, the step is PremiumToPremiumVpnStatement, the VPN is connecting and the
                // main window is hidden, so all four flags are false and the alert is shown. The
                // same case with the main window visible is dropped.
                if (hasNoInitialStep || notPaidToPaidScenario || isNotVpnConnectedOrConnecting || mainWindowVisible)
                {
                    Tracer.TraceInformation(
                        $"{vpnProviderForcedSwitchRequest.GetType().Name} filtered out; hasNoInitialStep={hasNoInitialStep}, notPaidToPaidScenario={notPaidToPaidScenario}, " +
                        $"isNotVpnConnectedOrConnecting={isNotVpnConnectedOrConnecting}, isMainWindowVisible={mainWindowVisible}");

                    return true;
                }
            }

            return false;
        }
    }
}
