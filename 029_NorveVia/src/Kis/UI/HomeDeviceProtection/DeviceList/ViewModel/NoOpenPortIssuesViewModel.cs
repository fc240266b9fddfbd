/*
 * Open-ports issue with nothing to report: zero active ports, a null device name and
 * HasOpenPortsIssues false. As a result, MainIssuesViewModel never selects it as the main issue.
 */
namespace NorveVia.Kis.UI.HomeDeviceProtection.DeviceList.ViewModel
{
    using NorveVia.Kis.UI.Services.Hdp;
    using NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection;
    using NorveVia.Platform.UI.Shell.Services.Hdp;
    using IOpenPortsIssues = NorveVia.Kis.UI.Services.Hdp.IOpenPortsIssues;
    using NorveVia.UI.Framework.Mvvm;

    public sealed class NoOpenPortIssuesViewModel : BaseViewModel, IOpenPortsIssues, IHdpIssue
    {
        public int ActiveOpenPortsQuantity => 0;

        public string DeviceName => null;

        public bool HasOpenPortsIssues => false;
    }
}
