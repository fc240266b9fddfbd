namespace NorveVia.Ksde.UI.MainWindow.ViewModel
{
    /// <summary>
    /// Undefined is the default value, used before any connection state is known.
    /// </summary>
    public enum DashboardState
    {
        Undefined,
        Disconnected,
        Disconnecting,
        Connecting,
        Connected,
        OutOfTraffic,
        // The not-initialized dashboard's state while the service checks its readiness: next free value.
        NotReady
    }
}
