/*
 * Row model for one encrypted vault in a vault list. The vault path is checked at construction,
 * and the display name, parent directory and the path used for the unlocked VHD are all derived
 * from it once. The unlock command asks the launcher for a password request for this vault, and
 * the explorer command opens the unlocked VHD path. State can be changed after construction, and
 * the locked and unlocked flags are read from it.
 */
using System.IO;
using System.Windows.Input;
using NorveVia.Pure.RestoreTool.Common.Log;
using NorveVia.Pure.RestoreTool.Encryption.Services;
using NorveVia.Pure.RestoreTool.Navigation;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Pure.RestoreTool.ViewModel.VaultList
{
    public static class VaultConstants
    {
        public static string VhdExtension = "vhdx";
    }

    public class VaultInfo : BaseViewModel
    {
        private readonly string _vaultPath;
        private readonly IRestoreToolViewLauncher _launcher;

        public VaultInfo(
            string vaultPath,
            VaultState vaultState,
            IRestoreToolViewLauncher launcher) : base(TraceComponents.Encryption)
        {
            // An empty or null path throws here, before any path parsing.
            vaultPath.ArgumentIsNotNullOrEmpty("vaultPath must not be null or empty", "vaultPath");
            launcher.ArgumentIsNotNull(nameof(launcher));
            
            _vaultPath = vaultPath;
            State = vaultState;
            _launcher = launcher;

            // The file name is taken with the long-path helper, and only then is the extension
            // removed. For example, a vault at X:\Data\Vault1.dat shows as Vault1.
            string fileName = LongPathFile.GetFileName(vaultPath);
            FileName = Path.GetFileNameWithoutExtension(fileName);

            DirectoryName = LongPath.GetParentPath(vaultPath);
            // Computed once here, so it stays fixed for this object's lifetime.
            UnlockedVaultPath = VaultPathHelper.GetUniqueNonExistingVhdPath(vaultPath);
            
            UnlockVaultCommand = new DelegateCommand(PasswordRequestForVaultOperation);
            OpenInExplorerCommand = new NavigateExternalCommand(OpenVaultInExplorer);
        }

        public ICommand UnlockVaultCommand { get; }

        public ICommand OpenInExplorerCommand { get; }

        public string DirectoryName { get; }

        public string FileName { get; }

        public string UnlockedVaultPath { get; }
        
        public VaultState State { get; set; }

        public string VaultPath => _vaultPath;

        /// <summary>
        /// Any state other than Locked and Unlocked makes both flags false.
        /// </summary>
        public bool IsVaultLocked => State == VaultState.Locked;

        public bool IsVaultUnlocked => State == VaultState.Unlocked;

        private void PasswordRequestForVaultOperation()
        {
            // The original vault path is sent, not the unlocked VHD path.
            _launcher.ShowEncryptionPasswordRequest(_vaultPath);
        }

        private void OpenVaultInExplorer()
        {
            // Opens UnlockedVaultPath, not the encrypted vault file.
            OpenVaultHelper.OpenVault(UnlockedVaultPath);
        }
    }
}
