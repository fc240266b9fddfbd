/*
 * Child view model for Installed when the previous child was the downloading one; it adds nothing
 * to its base beyond a distinct type carrying the statistics attribute.
 */
using NorveVia.Kis.UI.Ucp.Enums;
using NorveVia.Kis.UI.Ucp.Models;
using IGarratraUiNavigator = NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeUiNavigator;
using NorveVia.UI.Core.Statistic;

namespace NorveVia.Kis.UI.Vpn.VpnIntegration.ViewModel
{
    [UiEventStatistics]
    public class VpnJustInstalledViewModel : VpnInstalledViewModelBase
    {
        public VpnJustInstalledViewModel(IGarratraUiNavigator garratraUiControl) : base(garratraUiControl)
        {
        }
    }
}
