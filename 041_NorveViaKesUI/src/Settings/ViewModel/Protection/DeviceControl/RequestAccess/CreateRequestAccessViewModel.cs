/*
 * Lets the current user create an emergency access request file for a device handed in through
 * region parameters. The bottom user command raises a save-file interaction. With the chosen path,
 * the device facade builds an encrypted container from the device, the user's binary SID and the
 * requested duration, and the container's bytes are written to that file. On success the view
 * navigates back using the navigation service captured in OnNavigatedTo. A non-OK result, or an
 * I/O or access error, raises RequestAccessError instead.
 */
using NorveVia.Kes.UI.DeviceControl.Controls;
using NorveVia.Kis.UI.UserCommand;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Product.Facade.DeviceControl;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Interactivity;
using Prism.Regions;
using System;
using System.IO;
using System.Linq;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.RequestAccess
{
    public sealed class CreateRequestAccessViewModel : BaseViewModel, INavigationAware, IUserCommandTarget
    {
        public const string DeviceInstanceParameter = "DeviceInstance";

        private IRegionNavigationService? _navigationService;

        private readonly string _currentUserId;
        private readonly IDeviceControlFacade _deviceControlFacade;
        private readonly BackNavigationService _backNavigationService;

        public CreateRequestAccessViewModel(
            IDeviceControlFacade deviceControlFacade,
            RegionContextParametersRetriever retriever,
            IIdentityProvider identityProvider,
            BackNavigationService backNavigationService) : base("DeviceControl")
        {
            Guard.ArgumentIsNotNull(retriever, nameof(retriever));
            Guard.ArgumentIsNotNull(identityProvider, nameof(identityProvider));

            // The device comes from the region context under the DeviceInstanceParameter key,
            // which whoever navigates here must supply.
            DeviceForAccessRequest = retriever.ExtractParameter<DeviceInstanceViewModel>(DeviceInstanceParameter);
            _deviceControlFacade = Guard.EnsureArgumentIsNotNull(deviceControlFacade, nameof(deviceControlFacade));
            _backNavigationService = Guard.EnsureArgumentIsNotNull(backNavigationService, nameof(backNavigationService));

            _currentUserId = identityProvider.CurrentUserSid;

            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }

        public DeviceInstanceViewModel DeviceForAccessRequest { get; private set; }

        public BrowseFileOrFolderRequest SaveFileRequestInteraction { get; } = new();

        /// <summary>
        /// Raised when access request no created.
        /// </summary>
        public NorveVia.UI.Framework.UiKit.Interactivity.InteractionRequest RequestAccessError { get; } = new();

        #region IUserCommandTarget

        public event EventHandler? CanExecuteChanged;

        /// <summary>
        /// The command is always executable, and any executed command leads to the save flow.
        /// </summary>
        public bool CanExecute(UserCommands command)
            => true;

        public void Execute(UserCommands command)
            => SaveAccessRequest();

        public UserCommands SupportedCommands { get; } = UserCommands.Bottom;

        #endregion

        #region INavigationAware

        /// <summary>
        /// The navigation service is stored here so that BackToDevicesList can use it later.
        /// </summary>
        public void OnNavigatedTo(NavigationContext navigationContext)
            => _navigationService = navigationContext.NavigationService;

        public bool IsNavigationTarget(NavigationContext navigationContext)
            => true;

        public void OnNavigatedFrom(NavigationContext navigationContext)
        { }

        #endregion

        /// <summary>
        /// This needs OnNavigatedTo to have run; the null-forgiving operator only silences the
        /// compiler warning.
        /// </summary>
        private void BackToDevicesList()
            => _backNavigationService.GoBack(_navigationService!);

        private void SaveAccessRequest()
        {
            // The callback runs with the path the user picked in the save interaction.
            SaveFileRequestInteraction.Raise(resultPath =>
            {
                ResultCode result;
                try
                {
                    result = SaveAccessRequest(resultPath);
                }
                catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
                {
                    Tracer.TraceError($"Can't save access request file. Error: {ex.Message}");
                    RequestAccessError.Raise();
                    return;
                }

                // On success the view returns to the device list; otherwise the user stays on this
                // page and sees the error.
                if (result == ResultCode.sOk)
                    BackToDevicesList();
                else
                    RequestAccessError.Raise();
            });
        }

        private ResultCode SaveAccessRequest(string filePath)
        {
            // The facade takes the SID in binary form, so the string SID of the current user is
            // converted first.
            byte[] sidBinary = PrincipalInfoProvider.StringSidToBinarySid(_currentUserId);
            ResultCode result = _deviceControlFacade.CreateEmergencyAccessContainer(DeviceForAccessRequest.Device, sidBinary, DeviceForAccessRequest.AccessDuration, out DeviceEmergencyAccessContainer accessContainer);

            // The file is written only when the container was created. A write failure throws into
            // the catch filter in the caller.
            if (result == ResultCode.sOk)
                File.WriteAllBytes(filePath, accessContainer.EncryptedContent.ToArray());
            else
                Tracer.TraceError($"Can't create emergency container for device {DeviceForAccessRequest.Device.FriendlyName}. Error: {result}");

            return result;
        }
    }
}
