using System;
using NorveVia.Kes.UI.DeviceControl.Controls;
using NorveVia.Kis.UI.Settings;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl;
using NorveVia.UI.Core.Services.Configurable;

namespace NorveVia.Kes.UI.DeviceControl.Service
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Settings;

    /// <summary>
    /// Opens the device control pages and windows: the settings page and its sub-pages, which
    /// edit the settings handed in, and the request access views.
    /// </summary>
    public interface IDeviceControlViewLauncher
    {
        void ShowSettingsPage();

        void ShowAntiBridgingWindow(ICommitableConfigurableValue<Settings> settings, IDefferedChangesViewModel defferedChangesViewModel);

        void ShowRequestAccess(IDefferedChangesViewModel defferedChangesViewModel = null);

        void ShowRequestAccessWindow();

        void ShowCreateRequestAccessView(DeviceInstanceViewModel viewModel);

        void ShowDeviceTypesWindow(ICommitableConfigurableValue<Settings> settings, IDefferedChangesViewModel defferedChangesViewModel);

        void ShowConnectionBuses(ICommitableConfigurableValue<Settings> settings, IDefferedChangesViewModel defferedChangesViewModel);

        void ShowTrustedDevices(ICommitableConfigurableValue<Settings> settings, IDefferedChangesViewModel defferedChangesViewModel);

        void EditTrustedDevice(TrustedDevice listItem, Action<TrustedDevice> commitCallback, ICommitableViewModel commitableViewModel);
    }
}
