/*
 * Condition shown in the dashboard notification area; None is the zero default, and each other
 * member names an error, a restriction or an activation in progress.
 */
namespace NorveVia.Ksde.UI.MainWindow.Services
{
    public enum NotificationDashboardState
    {
        None,

        InitializationError,

        ActivationInProgress,

        UnsecureWifi,

        KillSwitchIsActive,

        NotAvailableInRegion,

        VpnProviderNotAvailable,

        LocationServicesTurnedOff
    }
}
