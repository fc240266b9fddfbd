using System;
using System.Collections.Generic;
using System.Security;
using NorveVia.Kis.UI.Encryption.View;
using NorveVia.Kis.UI.Encryption.View.CreateVaultViews;
using NorveVia.Kis.UI.Encryption.View.ExternalMountViews;
using NorveVia.Kis.UI.Encryption.ViewModel;
using NorveVia.Kis.UI.Encryption.ViewModel.Common;
using NorveVia.Kis.UI.Encryption.ViewModel.CreateVaultViewModels;
using NorveVia.Kis.UI.Encryption.ViewModel.ExternalMountVewModels;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using NorveVia.UI.Platform.Services.ViewNavigation;

namespace NorveVia.Kis.UI.Encryption.Services
{
    /// <summary>
    /// Opens the encryption views: the vault list, the creation wizard and the password, rename and
    /// password-change pages in the main window (the vault is passed as the "vaultFullPath" parameter and
    /// the password page's operation as "action", the names their view models read); the messages and
    /// dialogs as windows whose view models are built with the call's values.
    /// </summary>
    public sealed class EncryptionViewLauncher : ViewLauncherBase, IEncryptionViewNavigator
    {
        public EncryptionViewLauncher(Lazy<WindowLauncher> windowLauncher, Lazy<NavigationInMainWindow> navigationInMainWindow, IUnityContainer container)
            : base(windowLauncher, navigationInMainWindow, container)
        {
        }

        public void ShowVaultList(PurchaseScenario scenario) => NavigationInMainWindow.ShowPurchaseViewInMainWindow<VaultList>(scenario);

        public void ShowCreateVaultWizard() => ShowInMainWindow<CreateVaultView>();

        public void ShowEncryptionPasswordRequest(string vaultName, VaultOperation action) =>
            NavigationInMainWindow.ShowInMainWindow<PasswordRequestView>(VaultParameters(vaultName, new KeyValuePair<string, string>("action", action.ToString())));

        public void ShowEncryptionRenameVault(string vaultName) =>
            NavigationInMainWindow.ShowInMainWindow<RenameVaultView>(VaultParameters(vaultName));

        public void ShowVaultPasswordChange(string vaultPath) =>
            NavigationInMainWindow.ShowInMainWindow<ChangePasswordView>(VaultParameters(vaultPath));

        public void ShowPasswordRequestForMountVault(string vaultName) =>
            ShowWindow<MountVaultPasswordRequestDialog, MountVaultPasswordRequestDialogViewModel>(vaultName, new DependencyOverride<string>(vaultName));

        public void ShowVaultCoversion(string vaultPath, SecureString password) =>
            ShowWindow<LegacyVaultConversionDialog, LegacyVaultConversionDialogViewModel>(vaultPath, new DependencyOverride<string>(vaultPath), new DependencyOverride<SecureString>(password));

        public void ShowRemoveInvalidVaultRequest(string vaultPath) =>
            ShowWindow<RemoveInvalidVaultRequestDialog, RemoveInvalidVaultRequestDialogViewModel>(vaultPath, new DependencyOverride<string>(vaultPath));

        public void ShowNotEnoughDiskSpaceVaultConversionError(string vaultPath) =>
            ShowWindow<NotEnoughDiskSpaceVaultConversionErrorDialog, NotEnoughDiskSpaceVaultConversionErrorDialogViewModel>(vaultPath, new DependencyOverride<string>(vaultPath));

        public void ShowNotEnoughDiskSpaceVaultCreationError(string vaultPath, ulong vaultSize) =>
            ShowWindow<NotEnoughDiskSpaceVaultCreationErrorDialog, NotEnoughDiskSpaceVaultCreationErrorDialogViewModel>(vaultPath, new DependencyOverride<string>(vaultPath), new DependencyOverride<ulong>(vaultSize));

        public void ShowVaultOperationError(string vaultPath, VaultOperationType operationType, VaultOperationResult resultCode) =>
            ShowWindow<VaultOperationErrorDialog, VaultOperationErrorDialogViewModel>(vaultPath,
                new DependencyOverride<string>(vaultPath), new DependencyOverride<VaultOperationType>(operationType), new DependencyOverride<VaultOperationResult>(resultCode));

        public void ShowLockVaultForcedly(string vaultPath) =>
            ShowWindow<LockVaultForcedlyDialog, LockVaultForcedlyDialogViewModel>(vaultPath, new DependencyOverride<string>(vaultPath));

        public void ShowEncryptionNotSupported() => WindowLauncher.ShowWindow<EncryptionNotSupportedDialog>();

        public void ShowCreateVaultPathResultMessage(CreateVaultPathResult createPathResult) =>
            ShowWindow<CreateVaultPathResultMessage, CreateVaultPathResultMessageViewModel>(null, new DependencyOverride<CreateVaultPathResult>(createPathResult));

        public void ShowEncryptionFileCleanupDialog(VaultCreationSession vaultCreationSession) =>
            ShowWindow<FileCleanupDialogWindow, FileCleanupDialogViewModel>(null, new DependencyOverride<VaultCreationSession>(vaultCreationSession));

        public void ShowVaultCreatedReportDialog(VaultCreationSession vaultCreationSession) =>
            ShowWindow<VaultCreatedReportDialogWindow, VaultCreatedReportDialogViewModel>(null, new DependencyOverride<VaultCreationSession>(vaultCreationSession));

        private static KeyValuePair<string, string>[] VaultParameters(string vaultFullPath, params KeyValuePair<string, string>[] others)
        {
            var parameters = new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>("vaultFullPath", vaultFullPath) };
            parameters.AddRange(others);
            return parameters.ToArray();
        }

        /// <summary>
        /// One window per vault (uniqueWindowInfo); the view model is built only when the window is new.
        /// </summary>
        private void ShowWindow<TView, TViewModel>(string uniqueWindowInfo, params ResolverOverride[] overrides)
            where TView : System.Windows.Window =>
            WindowLauncher.ShowWindow<TView, TViewModel>(() => Container.Resolve<TViewModel>(overrides), null, null, uniqueWindowInfo);
    }
}
