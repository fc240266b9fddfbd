namespace NorveVia.Ksde.UI.MainWindow.Confirmations
{
    /// <summary>
    /// What the dashboard's VPN infrastructure problem notice is raised with (nothing reads a member of it yet).
    /// </summary>
    public sealed class VpnInfraProblemsConfirmationData
    {
    }
}
