/*
 * Gives a page one action, opening the VPN client's main window through the navigator's
 * ShowMainWindow, and PrimaryButtonAction runs that same command. The behaviour lives in the
 * abstract base. The concrete class only adds the UiEventStatistics attribute and passes the
 * navigator through.
 */
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Utils;

namespace NorveVia.Kis.UI.Vpn.VpnIntegration.ViewModel
{
    [UiEventStatistics]
    public class VpnInstalledViewModel : VpnInstalledViewModelBase
    {
        public VpnInstalledViewModel(IKsdeUiNavigator ksdeUiControl) : base(ksdeUiControl)
        {
        }
    }

    public abstract class VpnInstalledViewModelBase : BaseViewModel, IVpnIntegrationViewModel
    {
        protected VpnInstalledViewModelBase(IKsdeUiNavigator ksdeUiControl)
        {
            Guard.ArgumentIsNotNull(ksdeUiControl, nameof(ksdeUiControl));
            OpenVpnClientCommand = new DelegateCommand(ksdeUiControl.ShowMainWindow);
        }

        public DelegateCommand OpenVpnClientCommand { get; private set; }

        public void PrimaryButtonAction()
        {
            OpenVpnClientCommand.Execute();
        }
    }
}
