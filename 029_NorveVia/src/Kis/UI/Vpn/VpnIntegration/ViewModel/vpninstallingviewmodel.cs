/*
 * Empty view model with no properties or commands of its own.
 */
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Vpn.VpnIntegration.ViewModel
{
    public sealed class VpnInstallingViewModel : BaseViewModel
    {
        public VpnInstallingViewModel()
        {
        }
    }
}
