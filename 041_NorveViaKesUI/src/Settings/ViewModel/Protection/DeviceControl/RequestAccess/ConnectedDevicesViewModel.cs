/*
 * Backs the connected-devices screen of device control's request-access flow. It exposes the
 * device provider, a command that opens the create-request view for a device selected as a
 * concrete device, and a command that activates an emergency access key file. Activation runs
 * through interaction requests: the view supplies a file path, the file's bytes go to the facade
 * with the current user's binary SID, and success or failure each raise a further request. Back
 * navigation, from the command or the user-command host, uses the navigation service captured on
 * arrival.
 */
using System;
using System.IO;
using System.Windows.Input;
using NorveVia.Kes.UI.DeviceControl.Controls;
using NorveVia.Kes.UI.DeviceControl.Service;
using NorveVia.Kes.UI.Services.Settings;
using NorveVia.Kis.UI.UserCommand;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Product.Facade.DeviceControl;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Interactivity;
using Prism.Regions;
using static NorveVia.UI.Framework.Extensions.Collections.CollectionExtensions;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.RequestAccess
{
    /// <summary>
    /// Represent connected devices view.
    /// </summary>
    public sealed class ConnectedDevicesViewModel : BaseViewModel, INavigationAware, IUserCommandTarget
    {
        /// <summary>
        /// Set on each OnNavigatedTo from the navigation context and null before that; GoBack hands
        /// it to the back navigation service.
        /// </summary>
        private IRegionNavigationService _navigationService;
        /// <summary>
        /// String SID of the current user, read once at construction and converted to binary form
        /// on every activation.
        /// </summary>
        private readonly string _currentUserId;

        private readonly IDeviceControlFacade _deviceControlFacade;
        private readonly BackNavigationService _backNavigationService;

        /// <inheritdoc />
        public UserCommands SupportedCommands { get; } = UserCommands.Back;

        public BrowseFileOrFolderRequest OpenFileRequestInteraction { get; } = new BrowseFileOrFolderRequest();

        public InteractionRequest ActivateAccessError { get; } = new InteractionRequest();

        public InteractionRequest AccessAllowedRequest { get; } = new InteractionRequest();

        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectedDevicesViewModel"/> class.
        /// </summary>
        /// <param name="deviceControlFacade">The instance of <see cref="IDeviceControlFacade"/>.</param>
        /// <param name="devicesProvider">The instance of devices provider.</param>
        /// <param name="viewLauncher">The instance of <see cref="IDeviceControlViewLauncher"/>.</param>
        /// <param name="identityProvider">The identify provider</param>
        /// <param name="backNavigationService">The instance of <see cref="BackNavigationService"/>. Cannot be null.</param>
        public ConnectedDevicesViewModel(IDeviceControlFacade deviceControlFacade, IDevicesProvider devicesProvider,
            IDeviceControlViewLauncher viewLauncher, IIdentityProvider identityProvider, BackNavigationService backNavigationService)
            : base("DeviceControl")
        {
            // The view launcher and identity provider are checked but not stored: the launcher is
            // captured by the GenerateRequestCommand lambda, and the identity provider is read
            // once for the SID.
            Guard.ArgumentIsNotNull(viewLauncher, nameof(viewLauncher));
            Guard.ArgumentIsNotNull(identityProvider, nameof(identityProvider));
            DevicesProvider = Guard.EnsureArgumentIsNotNull(devicesProvider, nameof(devicesProvider));
            _deviceControlFacade = Guard.EnsureArgumentIsNotNull(deviceControlFacade, nameof(deviceControlFacade));
            _backNavigationService = Guard.EnsureArgumentIsNotNull(backNavigationService, nameof(backNavigationService));
            _currentUserId = identityProvider.CurrentUserSid;
            GoBackCommand = new DelegateCommand(GoBack);
            // Execute casts the parameter directly, while CanExecute uses a safe cast, so the
            // command is enabled only for a SelectedDeviceViewModel selected as a concrete device;
            // null or any other object yields false.
            GenerateRequestCommand = new RelayCommand<object>((node) => { viewLauncher.ShowCreateRequestAccessView(((SelectedDeviceViewModel)node).DeviceInstanceViewModel); }
                , (node) => (node as SelectedDeviceViewModel)?.DeviceSelectedType == DeviceSelectedType.SelectedAsConcreteDevice);
            ActivateAccessKeyComand = new DelegateCommand(ActivateAccessKey);
        }

        /// <inheritdoc/>
        public event EventHandler CanExecuteChanged;

        /// <inheritdoc />
        public bool CanExecute(UserCommands command)
        {
            // Returns true for any command; Execute acts only on Back and ignores the rest.
            return true;
        }

        /// <inheritdoc />
        public void Execute(UserCommands command)
        {
            if (command == UserCommands.Back)
            {
                GoBack();
            }
        }

        public IDevicesProvider DevicesProvider { get; }

        public ICommand GenerateRequestCommand { get; }

        public ICommand ActivateAccessKeyComand { get; }

        public ICommand GoBackCommand { get; }

        public DeviceInstanceViewModel DeviceForAccessRequest { get; private set; }


        /// <inheritdoc />
        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            _navigationService = navigationContext.NavigationService;
            // Tells listeners that command availability may have changed, now that the navigation
            // service needed by Back is set.
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <inheritdoc />
        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            return true;
        }

        /// <inheritdoc />
        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        private void ActivateAccessKey()
        {
            // The file request is raised with a callback that runs with the chosen path. Any
            // result other than sOk raises ActivateAccessError with that code, while the success
            // notice is raised inside the overload.
            OpenFileRequestInteraction.Raise(resultPath =>
            {
                var result = ActivateAccessKey(resultPath);
                if (result != ResultCode.sOk)
                {
                    ActivateAccessError.Raise(result);
                }
            });
        }

        private ResultCode ActivateAccessKey(string filePath)
        {
            // The whole key file is read as raw bytes and passed on unparsed as the container's
            // encrypted content.
            var accessContainer = File.ReadAllBytes(filePath);

            var accessContainerToActivate = new DeviceEmergencyAccessContainer();
            accessContainerToActivate.EncryptedContent.AddRange(accessContainer);

            // The facade takes the user as a binary SID, so the stored string form is converted on
            // each call.
            var myself = PrincipalInfoProvider.StringSidToBinarySid(_currentUserId);

            // On success the facade returns the resulting rule through the out parameter, and that
            // rule is passed to AccessAllowedRequest. On failure only the code is logged and
            // returned for the caller to report.
            var result = _deviceControlFacade.ActivateEmergencyAccessContainer(accessContainerToActivate, myself, out var deviceEmergencyAccessRule);

            if (result == ResultCode.sOk)
            {
                AccessAllowedRequest.Raise(deviceEmergencyAccessRule);
            }
            else
            {
                Tracer.TraceError($"Can't activate emergency access container. Error: {result}");
            }

            return result;
        }

        /// <summary>
        /// Uses the region navigation service captured in OnNavigatedTo.
        /// </summary>
        private void GoBack() => _backNavigationService.GoBack(_navigationService);
    }
}
