/*
 * Opens the device control settings screens, either inside the main window or as separate windows.
 * Most methods put the settings value being edited and a deferred-changes view model into region
 * context parameters under fixed keys, and the target view reads them from its navigation context.
 * Parameter sets are built fresh on each call, so the class keeps no state beyond the services
 * passed to its constructor.
 */
namespace NorveVia.Kes.UI.DeviceControl.Service
{
    using Controls;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.IoC;
    using NorveVia.UI.Framework.IoC.Overrides;
    using Kis.UI.ParentalControl.UserControls;
    using Kis.UI.Services.ViewNavigation;
    using Kis.UI.Settings;
    using Kis.UI.Settings.UserControls;
    using Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl;
    using Platform.UI.Settings.Common.Extensions;
    using Settings.View.Protection.DeviceControl;
    using Settings.View.Protection.DeviceControl.AntiBridging;
    using Settings.View.Protection.DeviceControl.ConnectionBuses;
    using Settings.View.Protection.DeviceControl.DeviceTypes;
    using Settings.View.Protection.DeviceControl.RequestAccess;
    using Settings.View.Protection.DeviceControl.Rules;
    using Settings.View.Protection.DeviceControl.TrustedDevices;
    using Settings.ViewModel.Protection.DeviceControl.TrustedDevices;
    using NorveVia.UI.Core.Services.Configurable;
    using NorveVia.UI.Platform.Services.ViewNavigation;

    public class DeviceControlViewLauncher : IDeviceControlViewLauncher
    {
        /// <summary>
        /// Used by every method except ShowRequestAccessWindow and ShowDeviceTypesWindow, which
        /// open separate windows through _windowLauncher.
        /// </summary>
        private readonly NavigationInMainWindow _mainWindowNavigation;
        private readonly WindowLauncher _windowLauncher;
        private readonly IUnityContainer _container;

        /// <summary>
        /// Each dependency is checked for null here, so a missing registration fails at
        /// construction rather than at the first navigation.
        /// </summary>
        public DeviceControlViewLauncher(NavigationInMainWindow navigation, WindowLauncher windowLauncher, IUnityContainer container)
        {
            Guard.ArgumentIsNotNull(navigation, nameof(navigation));
            Guard.ArgumentIsNotNull(windowLauncher, nameof(windowLauncher));
            Guard.ArgumentIsNotNull(container, nameof(container));

            _mainWindowNavigation = navigation;
            _windowLauncher = windowLauncher;
            _container = container;
        }

        public void ShowSettingsPage()
        {
            _mainWindowNavigation.ShowInMainWindow<DeviceControlSettingsView>();
        }

        /// <summary>
        /// Only the ContextParameters part of the built parameter set reaches the main window
        /// navigation.
        /// </summary>
        public void ShowAntiBridgingWindow(ICommitableConfigurableValue<Settings> settings, IDefferedChangesViewModel defferedChangesViewModel)
        {
            var parameters = CreateSettingsParameters(defferedChangesViewModel, settings);
            _mainWindowNavigation.ShowInMainWindow<AntiBridgingView>(parameters.ContextParameters);
        }

        /// <summary>
        /// The deferred changes view model is optional and is passed as is, even when null, to
        /// ConfirmationSettingsControl, which builds the navigation parameter.
        /// </summary>
        public void ShowRequestAccess(IDefferedChangesViewModel defferedChangesViewModel = null)
        {
            _mainWindowNavigation.ShowInMainWindow<ConnectedDevicesListView>(ConfirmationSettingsControl.CreateNavigationParameter(defferedChangesViewModel));
        }

        /// <summary>
        /// The window opens without any parameters.
        /// </summary>
        public void ShowRequestAccessWindow()
        {
            _windowLauncher.ShowWindow<RequestAccessWindow>();
        }

        /// <summary>
        /// The device instance goes under the key "DeviceInstance", and the target view has to read
        /// that same key.
        /// </summary>
        public void ShowCreateRequestAccessView(DeviceInstanceViewModel viewModel)
        {
            var parameters = CreateParameters().Add("DeviceInstance", viewModel);
            _mainWindowNavigation.ShowInMainWindow<CreateRequestAccessView>(parameters.ContextParameters);
        }

        /// <summary>
        /// Unlike the other settings methods, this one hands the whole parameter object to the
        /// window launcher rather than only its ContextParameters.
        /// </summary>
        public void ShowDeviceTypesWindow(ICommitableConfigurableValue<Settings> settings, IDefferedChangesViewModel defferedChangesViewModel)
        {
            var parameters = CreateSettingsParameters(defferedChangesViewModel, settings);
            _windowLauncher.ShowWindow<DeviceTypesWindow>(parameters);
        }

        public void ShowConnectionBuses(ICommitableConfigurableValue<Settings> settings, IDefferedChangesViewModel defferedChangesViewModel)
        {
            var parameters = CreateSettingsParameters(defferedChangesViewModel, settings);
            _mainWindowNavigation.ShowInMainWindow<ConnectionBusesList>(parameters.ContextParameters);
        }

        public void ShowTrustedDevices(ICommitableConfigurableValue<Settings> settings, IDefferedChangesViewModel defferedChangesViewModel)
        {
            var parameters = CreateSettingsParameters(defferedChangesViewModel, settings);
            _mainWindowNavigation.ShowInMainWindow<TrustedDevicesPage>(parameters.ContextParameters);
        }

        /// <summary>
        /// The item and callback keys come from constants on EditTrustedDeviceViewModel, so the
        /// launcher and the view model share them. The commitable view model uses the same key that
        /// CreateSettingsParameters uses for the deferred changes view model.
        /// </summary>
        public void EditTrustedDevice(TrustedDevice listItem, System.Action<TrustedDevice> commitCallback, ICommitableViewModel commitableViewModel)
        {
            var context = CreateParameters()
                          .Add(EditTrustedDeviceViewModel.ItemParameter, listItem)
                          .Add(EditTrustedDeviceViewModel.CommitParameter, commitCallback)
                          .Add("NavigationContextDeferredChangesViewModel", commitableViewModel);

            _mainWindowNavigation.ShowInMainWindow<TrustedDevicePage>(context.ContextParameters);
        }

        /// <summary>
        /// The settings key is the enum member's name as text, "DeviceControlSettings". Views that
        /// read the settings must look up that exact string.
        /// </summary>
        private RegionContextParameters CreateSettingsParameters(IDefferedChangesViewModel defferedChangesViewModel, ICommitableConfigurableValue<Settings> settings)
        {
            return CreateParameters()
                  .Add(NavigationContextKeys.DeviceControlSettings.ToString(), settings)
                  .Add("NavigationContextDeferredChangesViewModel", defferedChangesViewModel);
        }

        /// <summary>
        /// Every parameter set built here names the region "InnerMainWindowRegion" as its target.
        /// </summary>
        private static RegionContextParameters CreateParameters()
        {
            return new RegionContextParameters("InnerMainWindowRegion");
        }
    }
}
