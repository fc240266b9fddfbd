/*
 * Opens the encryption-related windows: portable-mode password windows for removable drives,
 * challenge-response windows, crypto containers, removable-drive progress, full-disk-encryption
 * password and recovery-key prompts, and the encryption monitor. Most methods follow the same
 * steps. They resolve a controller or view model from the Unity container with
 * `DependencyOverride` values that inject the caller's arguments for that one resolve. They then
 * hand a factory returning that view model to `WindowLauncher`, sometimes with a string id tied to
 * a drive, challenge or set of paths. The `VisibleWindows` dependency is used only to find and
 * close an open unlock window by its id.
 */
using System.Collections.Generic;
using System.Windows;
using NorveVia.Kes.UI.Encryption;
using NorveVia.Kes.UI.Encryption.AdditionalEncryptionTools;
using NorveVia.Kes.UI.Encryption.AdditionalEncryptionTools.ViewModel;
using NorveVia.Kes.UI.Encryption.AdditionalEncryptionTools.ViewModel.ChallengeReceipt;
using NorveVia.Kes.UI.Encryption.AdditionalEncryptionTools.ViewModel.FirstStart;
using NorveVia.Kes.UI.Encryption.ChallengeResponse.View;
using NorveVia.Kes.UI.Encryption.ChallengeResponse.ViewModel;
using NorveVia.Kes.UI.Encryption.CryptoContainer.View;
using NorveVia.Kes.UI.Encryption.CryptoContainer.ViewModel;
using NorveVia.Kes.UI.Encryption.EncryptionMonitor.View;
using NorveVia.Kes.UI.Encryption.EncryptionMonitor.ViewModel;
using NorveVia.Kes.UI.Encryption.FullDiskEncryption.View;
using NorveVia.Kes.UI.Encryption.FullDiskEncryption.ViewModel;
using NorveVia.Kes.UI.Encryption.RemovableDrive.View;
using NorveVia.Kes.UI.Encryption.RemovableDrive.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Statistics;
using NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Services.ViewNavigation;
using NorveVia.Kes.UI.Encryption.PortableMode.View;
using NorveVia.Kes.UI.Encryption.PortableMode.ViewModel;

namespace NorveVia.Kes.UI.Services.Encryption
{
    /// <summary>
    /// Holds no state of its own beyond the three injected services, so a single instance can serve
    /// every window request.
    /// </summary>
    public class EncryptionViewLauncher
    {
        /// <summary>
        /// Used to look up already open windows by id; only the unlock-window close path uses it.
        /// </summary>
        private readonly VisibleWindows _visibleWindows;
        private readonly WindowLauncher _windowLauncher;
        /// <summary>
        /// Every per-window view model and controller comes from this container, so their other
        /// dependencies come from the container's registrations.
        /// </summary>
        private readonly IUnityContainer _container;

        public EncryptionViewLauncher(IUnityContainer container, VisibleWindows visibleWindows, WindowLauncher windowLauncher)
        {
            // A null dependency fails here at construction rather than at the first window
            // request.
            Guard.ArgumentIsNotNull(container, nameof(container));
            Guard.ArgumentIsNotNull(visibleWindows, nameof(visibleWindows));
            Guard.ArgumentIsNotNull(windowLauncher, nameof(windowLauncher));

            _container = container;
            _visibleWindows = visibleWindows;
            _windowLauncher = windowLauncher;
        }

        public void ShowPortableModeInitialWindow(RemovableDriveInfo removableDriveInfo, PasswordComplexitySettings passwordComplexitySettings)
        {
            // The controller is resolved first with the drive bound to it. The view model then
            // receives this exact instance through an override, rather than letting the container
            // build a second controller.
            var controller = _container.Resolve<PortableModeController>(new DependencyOverride(typeof(RemovableDriveInfo), removableDriveInfo));
            // The `string` override applies to any `string` dependency in this resolve, so the
            // drive's friendly name fills every such parameter. A second string parameter added
            // later would get the same value.
            var viewModel = _container.Resolve<PortableModeInitialViewModel>(new DependencyOverride(typeof(PortableModeController), controller),
                new DependencyOverride(typeof(PasswordComplexitySettings), passwordComplexitySettings),
                new DependencyOverride(typeof(string), removableDriveInfo.FriendlyName));

            // The drive's instance path becomes the window id, tying the window to one physical
            // device.
            var id = removableDriveInfo.InstancePath;

            // The view model is built before this call, so the factory only returns the prepared
            // instance. The two nulls leave the launcher's other optional arguments unset.
            _windowLauncher.ShowWindow<PortableModeInitialWindow, PortableModeInitialViewModel>(() => viewModel, null, null, id);
        }

        public void ShowPortableModeChangeWindow(RemovableDriveInfo removableDriveInfo, PasswordChangeSettings passwordChangeSettings)
        {
            // Same steps as the initial window, but the view model takes password-change settings
            // instead of complexity settings.
            var controller = _container.Resolve<PortableModeController>(new DependencyOverride(typeof(RemovableDriveInfo), removableDriveInfo));
            var viewModel = _container.Resolve<PortableModeChangeViewModel>(new DependencyOverride(typeof(PortableModeController), controller),
                new DependencyOverride(typeof(PasswordChangeSettings), passwordChangeSettings),
                new DependencyOverride(typeof(string), removableDriveInfo.FriendlyName));

            var id = removableDriveInfo.InstancePath;

            _windowLauncher.ShowWindow<PortableModeChangeWindow, PortableModeChangeViewModel>(() => viewModel, null, null, id);
        }

        public void ShowPortableModeUnlockWindow(RemovableDriveInfo removableDriveInfo, PortableModeAccess accessMode)
        {
            // No controller is created here. The drive and access mode go straight to the view
            // model.
            var viewModel = _container.Resolve<PortableModeUnlockViewModel>(new DependencyOverride(typeof(RemovableDriveInfo), removableDriveInfo),
                new DependencyOverride(typeof(PortableModeAccess), accessMode));

            // `FindWindow` looks windows up by id, so `ClosePortableModeUnlockWindow` only reaches
            // this window when given the same instance path.
            var id = removableDriveInfo.InstancePath;

            _windowLauncher.ShowWindow<PortableModeUnlockWindow, PortableModeUnlockViewModel>(() => viewModel, null, null, id);
        }

        public void ClosePortableModeUnlockWindow(string deviceId)
        {
            // WPF windows must be closed on their UI thread. The lookup and close are queued
            // there, so callers on other threads can use this, and the method returns before the
            // window is actually closed.
            Executers.InUiAsync(() =>
            {
                var window = _visibleWindows.FindWindow<PortableModeUnlockWindow>(deviceId);
                // If no window matches `deviceId`, or the match has no underlying `Window`,
                // nothing happens and no error is raised.
                window?.Window?.Close();
            });
        }

        public void ShowChallengeResponseWindow()
        {
            // Takes no input, so no overrides are made and no id is given.
            _windowLauncher.ShowWindow<ChallengeResponseWindow>();
        }

        public void ShowChallengeCreatedWindow(ulong uniqueId)
        {
            // The challenge's unique id reaches the view model as its `ulong` dependency.
            var viewModel = _container.Resolve<ChallengeCreatedViewModel>(new DependencyOverride(typeof(ulong), uniqueId));
            // Each challenge gets its own id. For example, uniqueId 42 gives
            // "ChallengeCreatedWindow_42", so windows for different challenges are kept apart.
            var id = $"ChallengeCreatedWindow_{uniqueId}";
            _windowLauncher.ShowWindow<ChallengeCreatedWindow, ChallengeCreatedViewModel>(() => viewModel, null, null, id);
        }

        public void ShowChallengeActivationResultWindow(ChallengeActivateResult activateResponseResult)
        {
            var viewModel = _container.Resolve<ChallengeActivationResultViewModel>(new DependencyOverride(typeof(ChallengeActivateResult), activateResponseResult));
            // No id is passed, so this window is not tied to a particular activation result.
            _windowLauncher.ShowWindow<ChallengeActivationResultWindow, ChallengeActivationResultViewModel>(() => viewModel);
        }

        public void ShowCryptoContainerWindow(IList<string> sourcePaths, PasswordComplexitySettings passwordComplexitySettings)
        {
            // The source path list is bound to the controller as its `IList<string>` dependency.
            // The view model then gets that controller through an override.
            var controller = _container.Resolve<CryptoContainerController>(new DependencyOverride(typeof(IList<string>), sourcePaths));
            var viewModel = _container.Resolve<CryptoContainerViewModel>(new DependencyOverride(typeof(CryptoContainerController), controller),
                                                                         new DependencyOverride(typeof(PasswordComplexitySettings), passwordComplexitySettings));

            // The id joins the paths in their given order. For example, ["C:\a", "C:\b"] gives
            // "C:\a|C:\b", while the same paths in reverse order give a different id.
            var id = string.Join("|", sourcePaths);

            _windowLauncher.ShowWindow<CryptoContainerWindow, CryptoContainerViewModel>(() => viewModel, null, null, id);
        }

        public bool ShowCryptoContainerCloseConfirmationWindow()
        {
            // This is a modal dialog, unlike the other windows here. The bool from `ShowDialog` is
            // returned to the caller unchanged.
            return _windowLauncher.ShowDialog<CryptoContainerCloseConfirmationWindow, object>();
        }

        public void ShowRemovableDriveProgress(RemovableEncryptionType encryptionType, DriveConversionOperation processType,
                                               RemovableDriveInfo removableDriveInfo)
        {
            // Unlike the other methods, the view model is resolved inside the factory, so it is
            // built only when the launcher invokes it. `OnType` limits the three overrides to
            // `RemovableDriveProgressViewModel`'s own constructor, so nested dependencies of those
            // types still come from the container.
            _windowLauncher.ShowWindow<RemovableDriveProgressView, RemovableDriveProgressViewModel>(() => _container
                                                                                                           .Resolve<RemovableDriveProgressViewModel>(new DependencyOverrides
                                                                                                                                                     {
                                                                                                                                                         {
                                                                                                                                                             typeof(RemovableEncryptionType),
                                                                                                                                                             encryptionType
                                                                                                                                                         },
                                                                                                                                                         {
                                                                                                                                                             typeof(DriveConversionOperation),
                                                                                                                                                             processType
                                                                                                                                                         },
                                                                                                                                                         {
                                                                                                                                                             typeof(RemovableDriveInfo),
                                                                                                                                                             removableDriveInfo
                                                                                                                                                         }
                                                                                                                                                     }
                                                                                                                                                    .OnType<RemovableDriveProgressViewModel>()));
        }

        public void ShowFdePasswordRequest(UserInfo user, PasswordComplexitySettings passwordComplexitySettings)
        {
            // The user and complexity settings are injected only into this view model. No window
            // id is given.
            var viewModel = _container.Resolve<FdePasswordRequestViewModel>(new DependencyOverride(typeof(UserInfo), user),
                                                                            new DependencyOverride(typeof(PasswordComplexitySettings), passwordComplexitySettings));

            _windowLauncher.ShowWindow<FdePasswordRequestView, FdePasswordRequestViewModel>(() => viewModel);
        }

        public void ShowFdeBitlockerPasswordRequest(PasswordComplexitySettings passwordComplexitySettings, IPasswordInputRequest passwordInputRequest)
        {
            // The password-input request object is handed to the view model, which presumably
            // reports the entered password back through it.
            var viewModel = _container.Resolve<FdeBitlockerPasswordRequestViewModel>(new DependencyOverride(typeof(IPasswordInputRequest), passwordInputRequest),
                                                                                     new DependencyOverride(typeof(PasswordComplexitySettings), passwordComplexitySettings));

            _windowLauncher.ShowWindow<FdeBitlockerPasswordRequestView, FdeBitlockerPasswordRequestViewModel>(() => viewModel);
        }

        public void ShowFdeBitlockerRecoveryKeyPathRequest(IRecoveryKeyPathRequest recoveryKeyPathCallback)
        {
            // The recovery-key path callback is passed straight to the view model, with no
            // controller in between.
            var viewModel = _container.Resolve<FdeBitlockerRecoveryKeyPathRequestViewModel>(new DependencyOverride(typeof(IRecoveryKeyPathRequest), recoveryKeyPathCallback));

            _windowLauncher.ShowWindow<FdeBitlockerRecoveryKeyPathRequestView, FdeBitlockerRecoveryKeyPathRequestViewModel>(() => viewModel);            
        }

        public void ShowEncryptionMonitor()
        {
            // No factory or overrides are passed, so the launcher supplies the view model itself.
            _windowLauncher.ShowWindow<EncryptionMonitorWindow, EncryptionMonitorViewModel>();
        }
    }
}
