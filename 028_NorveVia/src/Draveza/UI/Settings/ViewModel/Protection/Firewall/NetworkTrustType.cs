/*
 * Lists trust levels starting at 50: Trusted is 50, Local 51, Public 52.
 */
namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.Firewall
{
    public enum NetworkTrustType
    {
        Trusted = 50,
        Local,
        Public
    }
}
