/*
 * Backs the start screen, which has two entry points. Restoring a backup opens the main backup
 * view with the automatic storage search flag set. Opening a secret vault shows the vault list
 * directly when vaults are already known. When the provider is empty, it first asks for a file
 * through FileRequestInteraction and registers the chosen path.
 */
using System.Windows.Input;
using NorveVia.Pure.RestoreTool.Encryption.Services;
using NorveVia.Pure.RestoreTool.Navigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Interactivity;

#pragma warning disable S1125

namespace NorveVia.Pure.RestoreTool.ViewModel
{
    public sealed class MainViewModel : BaseViewModel
    {
        private readonly IRestoreToolViewLauncher _restoreToolViewLauncher;
        private readonly IVaultInfoListProvider _vaulInfoListProvider;
        public BrowseFileOrFolderRequest FileRequestInteraction { get; } = new BrowseFileOrFolderRequest();

        public MainViewModel(IRestoreToolViewLauncher restoreToolViewLauncher, IVaultInfoListProvider vaultInfoListProvider)
        {
            _restoreToolViewLauncher = Guard.EnsureArgumentIsNotNull(restoreToolViewLauncher);
            _vaulInfoListProvider = Guard.EnsureArgumentIsNotNull(vaultInfoListProvider);

            RestoreBackupCommand = new DelegateCommand(() => _restoreToolViewLauncher.ShowMainBackupView(true));
            OpenSecretVaultCommand = new DelegateCommand(() => ProcessOpenSecretVault());
        }

        private void ProcessOpenSecretVault()
        {
            if (_vaulInfoListProvider.Empty())
            {
                // Registering the path and showing the list both happen inside the callback, so
                // the list opens only after a path has been delivered.
                FileRequestInteraction.Raise((resultPath) =>
                {
                    _vaulInfoListProvider.Add(resultPath);
                    _restoreToolViewLauncher.ShowSecretVaultList();
                });
            }
            else
            {
                _restoreToolViewLauncher.ShowSecretVaultList();
            }
        }

        public ICommand RestoreBackupCommand { get; }
        public ICommand OpenSecretVaultCommand { get; }
    }
}
