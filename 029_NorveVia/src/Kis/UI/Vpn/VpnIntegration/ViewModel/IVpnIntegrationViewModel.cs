namespace NorveVia.Kis.UI.Vpn.VpnIntegration.ViewModel
{
    /// <summary>
    /// One panel of the VPN integration page; the page's primary button runs the current panel's action.
    /// </summary>
    public interface IVpnIntegrationViewModel
    {
        void PrimaryButtonAction();
    }
}
