namespace NorveVia.Ksde.UI.MainWindow.Confirmations
{
    /// <summary>
    /// What the dashboard's VPN-disconnected notice is raised with (nothing reads a member of it yet).
    /// </summary>
    public sealed class VpnDisconnectedConfirmationData
    {
    }
}
