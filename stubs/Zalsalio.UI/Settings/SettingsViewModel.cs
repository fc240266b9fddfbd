// Stand-in for the Zalsalio UI host (absent): the base of 052's settings dialog view model, the host's settings
// blocks and the services its constructor takes. The host's own settings page is not here: the base takes its
// blocks and services and uses none of them, its navigation hooks do nothing, the blocks and services are declared
// with the members 052 calls. Which of the host's block namespaces holds which block is inferred from 052's block
// folders (General, Advanced, Connection).
using System;
using NorveVia.Zalsalio.UI.Common.Controls.SettingsBlockControls.Advanced.ViewModel;
using NorveVia.Zalsalio.UI.Common.Controls.SettingsBlockControls.Connection.ViewModel;
using NorveVia.Zalsalio.UI.Common.Controls.SettingsBlockControls.General.ViewModel;
using NorveVia.Zalsalio.UI.Database.ViewModel;
using NorveVia.Zalsalio.UI.Localization;
using NorveVia.Zalsalio.UI.MainWindow.Services;
using NorveVia.Zalsalio.UI.MigrateDatabase.Services;
using NorveVia.Zalsalio.UI.Navigation;
using NorveVia.Zalsalio.UI.Services;
using NorveVia.Zalsalio.UI.Settings.Services;
using NorveVia.Zalsalio.UI.Statistics.UI.Interfaces;
using NorveVia.UI.Framework.Mvvm;
using Prism.Regions;

namespace NorveVia.Zalsalio.UI.Settings.ViewModel
{
    /// <summary>
    /// The host's settings dialog view model (052's settings blocks trace under its name).
    /// </summary>
    public abstract class SettingsViewModel : BaseViewModel
    {
        protected SettingsViewModel(
            IPasswordManagerViewLauncher viewLauncher,
            ISettingsManager settingsManager,
            IProductSettings productSettings,
            IWebBrowserManager webBrowserManager,
            IDatabaseViewModel databaseViewModel,
            IDatabaseManager databaseManager,
            IUiStatisticsSender uiStatisticsSender,
            IFileSystemDialogViewLauncher fileSystemDialogViewLauncher,
            IMigrationManager migrationManager,
            IMainViewHintService mainViewHintService,
            IMainWindowBarService mainWindowBarService,
            IPluginInstallationStatusProvider pluginInstallationStatusProvider,
            ClipboardControlViewModel clipboardControlViewModel,
            VaultUnlockControlViewModel vaultUnlockControlViewModel,
            VaultAutoLockControlViewModel vaultAutoLockControlViewModel,
            AutorunControlViewModel autorunControlViewModel,
            AutoFillControlViewModel autoFillControlViewModel,
            TracesControlViewModel tracesControlViewModel,
            ThemeControlViewModel themeControlViewModel,
            SortingControlViewModel sortingControlViewModel,
            ShortEntitySearchControlViewModel shortEntitySearchControlViewModel,
            ProxyControlViewModel proxyControlViewModel,
            IDatabaseBackupNotifications databaseBackupNotifications,
            Lazy<ISettingsUpdateNotifier> settingsNotifier,
            Lazy<ICloseReturnToWhatsNew> closeReturnToWhatsNew,
            LocalizationType localizationType)
        {
        }

        public abstract ChangeMasterPasswordControlViewModel ChangeMasterPasswordControl { get; }

        public virtual void OnNavigatedTo(NavigationContext navigationContext)
        {
        }

        public virtual void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }
    }
}

namespace NorveVia.Zalsalio.UI.Common.Controls.SettingsBlockControls.General.ViewModel
{
    using NorveVia.UI.Framework.Mvvm;
    using Prism.Regions;

    public class ClipboardControlViewModel : BaseViewModel { }

    public class VaultUnlockControlViewModel : BaseViewModel { }

    public class VaultAutoLockControlViewModel : BaseViewModel { }

    public class AutorunControlViewModel : BaseViewModel { }

    public class AutoFillControlViewModel : BaseViewModel { }

    public class ThemeControlViewModel : BaseViewModel { }

    public class SortingControlViewModel : BaseViewModel { }

    public class ShortEntitySearchControlViewModel : BaseViewModel { }

    /// <summary>
    /// The vault synchronization block; told when the settings dialog is navigated to and from.
    /// </summary>
    public class SyncControlViewModel : BaseViewModel
    {
        public virtual void OnNavigatedTo(NavigationContext navigationContext)
        {
        }

        public virtual void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }
    }
}

namespace NorveVia.Zalsalio.UI.Common.Controls.SettingsBlockControls.Advanced.ViewModel
{
    using NorveVia.UI.Framework.Mvvm;

    public class TracesControlViewModel : BaseViewModel { }
}

namespace NorveVia.Zalsalio.UI.Common.Controls.SettingsBlockControls.Connection.ViewModel
{
    using NorveVia.UI.Framework.Mvvm;

    public class ProxyControlViewModel : BaseViewModel { }
}

namespace NorveVia.Zalsalio.UI.Database.ViewModel
{
    /// <summary>
    /// The vault's main view model.
    /// </summary>
    public interface IDatabaseViewModel
    {
    }
}

namespace NorveVia.Zalsalio.UI.Localization
{
    /// <summary>
    /// The product's localization kind (the members 052's files name).
    /// </summary>
    public enum LocalizationType
    {
        Universal,
        Zalsalio
    }
}

namespace NorveVia.Zalsalio.UI.MainWindow.Services
{
    public interface IMainViewHintService { }

    public interface IMainWindowBarService { }
}

namespace NorveVia.Zalsalio.UI.MigrateDatabase.Services
{
    /// <summary>
    /// Moves a vault of an older version into the current one.
    /// </summary>
    public interface IMigrationManager { }
}

namespace NorveVia.Zalsalio.UI.Navigation
{
    /// <summary>
    /// Shows the file open and save dialogs.
    /// </summary>
    public interface IFileSystemDialogViewLauncher
    {
        /// <summary>
        /// Asks for the folder to look for documents in; null or empty when none was picked.
        /// </summary>
        string ShowOpenOcrFolder();
    }
}

namespace NorveVia.Zalsalio.UI.Services
{
    /// <summary>
    /// Whether the browser plug-ins are installed.
    /// </summary>
    public interface IPluginInstallationStatusProvider { }

    /// <summary>
    /// Tells about vault backups.
    /// </summary>
    public interface IDatabaseBackupNotifications { }
}
