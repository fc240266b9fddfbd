/*
 * Hosts a window with its own scoped Prism region manager and drives navigation in the region
 * named by MainRegionName. The constructor scopes the region manager and wires the back command.
 * Once the window has loaded, it looks up the region, subscribes to its Navigated event, and shows
 * the connected devices list with a launcher that navigates inside that same region. Each
 * navigation refreshes the back command and the CanGoBack binding, and closing the window
 * unsubscribes the handler.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using JetBrains.Annotations;
using Prism.Regions;
using NorveVia.Kes.UI.DeviceControl.Controls;
using NorveVia.Kes.UI.DeviceControl.Service;
using NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.RequestAccess;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Settings;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Mvvm;
using DeviceControlSettings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Settings;

namespace NorveVia.Kes.UI.Settings.View.Protection.DeviceControl.RequestAccess
{
    /// <summary>
    /// Interaction logic for RequestAccessWindow.xaml
    /// </summary>
    public partial class RequestAccessWindow: INotifyPropertyChanged
    {
        /// <summary>
        /// Null until OnWindowLoaded finds the region, so every member that reads it uses
        /// null-conditional access.
        /// </summary>
        private IRegion _mainRegion;
        private readonly DelegateCommand _goBackCommand;
        private readonly IRegionManager _regionManager;
        private readonly IUnityContainer _container;
        private readonly BackNavigationService _backNavigationService;

        /// <summary>
        /// Reads the region's navigation journal; it reports false before the window has loaded or
        /// while the region is missing.
        /// </summary>
        [UsedImplicitly]
        public bool CanGoBack
        {
            get => _mainRegion?.NavigationService.Journal.CanGoBack ?? false;
        }

        public RequestAccessWindow(
            [NotNull] IRegionManager regionManager,
            [NotNull] IUnityContainer container, 
            [NotNull] BackNavigationService backNavigationService)
        {
            _backNavigationService = Guard.EnsureArgumentIsNotNull(backNavigationService);
            _container = Guard.EnsureArgumentIsNotNull(container);
            // CreateRegionManager gives the window a scoped manager, so its region names stay
            // apart from the injected manager's; attaching it to the window lets regions declared
            // in this window's XAML register with it.
            _regionManager = Guard.EnsureArgumentIsNotNull(regionManager).CreateRegionManager();
            RegionManager.SetRegionManager(this, _regionManager);
            // CanExecute reads CanGoBack, so the command must be told to query again after each
            // navigation, which OnNavigated does.
            _goBackCommand = new DelegateCommand(GoBack, () => CanGoBack);
            InitializeComponent();
            // The region lookup waits for Loaded, because Prism registers regions declared in XAML
            // as their host elements load.
            Loaded += OnWindowLoaded;
        }

        [UsedImplicitly] public event PropertyChangedEventHandler? PropertyChanged;

        [UsedImplicitly]
        public ICommand GoBackCommand
        {
            get => _goBackCommand;
        }

        /// <summary>
        /// This name must match the region declared for the window; OnWindowLoaded guards against
        /// finding no region with it.
        /// </summary>
        public static readonly string MainRegionName = "RequestAccessWindow.Main";
        
        private void OnWindowLoaded(object sender, RoutedEventArgs e)
        {
            _mainRegion = _regionManager.Regions.FirstOrDefault(r => r.Name == MainRegionName);
            // With the region missing, every later step here would dereference null.
            Guard.IsNotNull(_mainRegion, $"main region {MainRegionName} not found");
            _mainRegion.NavigationService.Navigated += OnNavigated;
            // CanGoBack now reads the region that was just found, so bindings are told to read it
            // again.
            RaisePropertyChanged(nameof(CanGoBack));
            // The launcher navigates in this same region, so pages opened from the list replace it
            // in place and are recorded in the journal that back navigation uses.
            var launcher = new StandaloneDeviceControlViewLauncher(_mainRegion, _container);
            _mainRegion.SmartNavigate<ConnectedDevicesListView, ConnectedDevicesViewModel, IDeviceControlViewLauncher>(_container, launcher);
        }

        private void OnNavigated(object sender, RegionNavigationEventArgs e)
        {
            // The command and the property both depend on the journal, which changes with each
            // navigation, so both are refreshed.
            _goBackCommand.RaiseCanExecuteChanged();
            RaisePropertyChanged(nameof(CanGoBack));
        }

        protected override void OnClosed(EventArgs e)
        {
            // The region is still null if the window closes before Loaded ran; otherwise this
            // detaches the handler from the region's navigation service.
            if (_mainRegion?.NavigationService != null) _mainRegion.NavigationService.Navigated -= OnNavigated;
            base.OnClosed(e);
        }

        /// <summary>
        /// Hands BackNavigationService the region's navigation service, which is null before the
        /// window has loaded.
        /// </summary>
        private void GoBack()
            => _backNavigationService.GoBack(_mainRegion?.NavigationService);

        private void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Launcher handed to the connected devices list; it opens follow-up pages in the region it
        /// was given, the window's main region.
        /// </summary>
        private sealed class StandaloneDeviceControlViewLauncher: IDeviceControlViewLauncher
        {
            private readonly IRegion _hostedRegion;
            private readonly IUnityContainer _container;

            public StandaloneDeviceControlViewLauncher([NotNull] IRegion hostedRegion, [NotNull] IUnityContainer container)
            {
                _hostedRegion = hostedRegion;
                _container = container;
            }

            public void ShowCreateRequestAccessView([NotNull] DeviceInstanceViewModel node)
            {
                Guard.ArgumentIsNotNull(node);
                // The retriever exposes the selected device under the "DeviceInstance" key; its
                // lambda ignores its argument and builds a new parameter collection on each call.
                var retriever = new RegionContextParametersRetriever(_ => new()
                {
                    ["DeviceInstance"] = node
                });
                _hostedRegion.SmartNavigate<CreateRequestAccessView, CreateRequestAccessViewModel, RegionContextParametersRetriever>(_container,
                    retriever);
            }

            public void EditTrustedDevice(TrustedDevice? listItem, Action<TrustedDevice> commitCallback,
                ICommitableViewModel commitableViewModel) => ThrowNotImplemented();

            public void ShowAntiBridgingWindow(ICommitableConfigurableValue<DeviceControlSettings> settings, IDefferedChangesViewModel defferedChangesViewModel) => ThrowNotImplemented();

            public void ShowConnectionBuses(ICommitableConfigurableValue<DeviceControlSettings> settings, IDefferedChangesViewModel defferedChangesViewModel) => ThrowNotImplemented();

            public void ShowDeviceTypesWindow(ICommitableConfigurableValue<DeviceControlSettings> settings, IDefferedChangesViewModel defferedChangesViewModel) => ThrowNotImplemented();

            public void ShowRequestAccess(IDefferedChangesViewModel defferedChangesViewModel) => ThrowNotImplemented();

            public void ShowRequestAccessWindow() => ThrowNotImplemented();

            public void ShowSettingsPage() => ThrowNotImplemented();

            public void ShowTrustedDevices(ICommitableConfigurableValue<DeviceControlSettings> settings, IDefferedChangesViewModel defferedChangesViewModel) => ThrowNotImplemented();

            private void ThrowNotImplemented()
            {
                throw new System.NotImplementedException();
            }
        }
    }
}
