/*
 * Builds the B2C settings dialog: shared services and common block view models go to the base
 * SettingsViewModel, and six B2C-only block view models are exposed as properties for the view to
 * bind to. Of those six, only the master password and sync blocks get navigation callbacks. They
 * are entered after the base and left before it, so the base's navigation handling wraps theirs on
 * both sides. The master password block is the B2C subclass, exposed through the base-typed
 * override.
 */
using NorveVia.Zalsalio.UI.Common.Controls.SettingsBlockControls.Advanced.ViewModel;
using NorveVia.Zalsalio.UI.Common.Controls.SettingsBlockControls.Connection.ViewModel;
using NorveVia.Zalsalio.UI.Common.Controls.SettingsBlockControls.General.ViewModel;
using NorveVia.Zalsalio.UI.Database.ViewModel;
using NorveVia.Zalsalio.UI.Help;
using NorveVia.Zalsalio.UI.Localization;
using NorveVia.Zalsalio.UI.MainWindow.Services;
using NorveVia.Zalsalio.UI.MigrateDatabase.Services;
using NorveVia.Zalsalio.UI.Navigation;
using NorveVia.Zalsalio.UI.Services;
using NorveVia.Zalsalio.UI.Settings.Services;
using NorveVia.Zalsalio.UI.Settings.ViewModel;
using NorveVia.Zalsalio.UI.Statistics.UI.Interfaces;
using NorveVia.Platform.NativeInterop.Eka.Zalsalio;
using NorveVia.UI.Framework.Guards;
using Prism.Regions;
using System;

namespace NorveVia.Zalsalio.UI.B2C.Settings.ViewModel
{
    /// <summary>
    ///     Settings dialog ViewModel for the B2C authentication type.
    /// </summary>
    public class SettingsB2CViewModel : SettingsViewModel
    {
        /// <summary>
        /// All shared parameters go to the base in their declared order, and the six B2C view
        /// models are handled in the body. A container resolving this type must supply every
        /// parameter, including the LocalizationType value.
        /// </summary>
        public SettingsB2CViewModel(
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
            SyncControlViewModel syncControlViewModel,
            MyKControlViewModel myKControlViewModel,
            CompromisedCheckControlViewModel compromisedCheckControlViewModel,
            IpmControlViewModel ipmControlViewModel,
            MarketingControlViewModel marketingControlViewModel,
            ChangeMasterPasswordControlB2CViewModel changeMasterPasswordControlB2CViewModel,
            IDatabaseBackupNotifications databaseBackupNotifications,
            Lazy<ISettingsUpdateNotifier> settingsNotifier,
            Lazy<ICloseReturnToWhatsNew> closeReturnToWhatsNew,
            LocalizationType localizationType)
            : base(
                viewLauncher,
                settingsManager,
                productSettings,
                webBrowserManager,
                databaseViewModel,
                databaseManager,
                uiStatisticsSender,
                fileSystemDialogViewLauncher,
                migrationManager,
                mainViewHintService,
                mainWindowBarService,
                pluginInstallationStatusProvider,
                clipboardControlViewModel,
                vaultUnlockControlViewModel,
                vaultAutoLockControlViewModel,
                autorunControlViewModel,
                autoFillControlViewModel,
                tracesControlViewModel,
                themeControlViewModel,
                sortingControlViewModel,
                shortEntitySearchControlViewModel,
                proxyControlViewModel,
                databaseBackupNotifications,
                settingsNotifier,
                closeReturnToWhatsNew,
                localizationType)
        {
            // Each argument is passed through Guard.EnsureArgumentIsNotNull, and its return value
            // is what gets stored in the get-only property.
            SyncControl = Guard.EnsureArgumentIsNotNull(syncControlViewModel, nameof(syncControlViewModel));
            MyKControl = Guard.EnsureArgumentIsNotNull(myKControlViewModel, nameof(myKControlViewModel));
            CompromisedCheckControl = Guard.EnsureArgumentIsNotNull(compromisedCheckControlViewModel, nameof(compromisedCheckControlViewModel));
            IpmControl = Guard.EnsureArgumentIsNotNull(ipmControlViewModel, nameof(ipmControlViewModel));
            MarketingControl = Guard.EnsureArgumentIsNotNull(marketingControlViewModel, nameof(marketingControlViewModel));
            // Stored in a property typed as the base ChangeMasterPasswordControlViewModel, so code
            // that uses the base type gets the B2C overrides for offline and registration checks.
            ChangeMasterPasswordControl = Guard.EnsureArgumentIsNotNull(changeMasterPasswordControlB2CViewModel, nameof(changeMasterPasswordControlB2CViewModel));
        }

        /// <summary>
        ///     Gets ViewModel for the 'Master Password' setting.
        /// </summary>
        public override ChangeMasterPasswordControlViewModel ChangeMasterPasswordControl { get; }

        /// <summary>
        ///     Gets ViewModel for the 'Sync' settings.
        /// </summary>
        public SyncControlViewModel SyncControl { get; }

        /// <summary>
        ///     Gets ViewModel for the online account settings.
        /// </summary>
        public MyKControlViewModel MyKControl { get; }

        /// <summary>
        ///     Gets ViewModel for the 'Compromised Check' settings.
        /// </summary>
        public CompromisedCheckControlViewModel CompromisedCheckControl { get; }

        /// <summary>
        ///     Gets ViewModel for the 'Ipm' settings.
        /// </summary>
        public IpmControlViewModel IpmControl { get; }

        /// <summary>
        ///     Gets ViewModel for the 'Marketing' settings.
        /// </summary>
        public MarketingControlViewModel MarketingControl { get; }

        /// <inheritdoc/>
        public override void OnNavigatedTo(NavigationContext navigationContext)
        {
            // The base handles navigation first, and only then are the child blocks told about it.
            base.OnNavigatedTo(navigationContext);

            // Only these two blocks are forwarded navigation; MyK, vulnerability check, IPM and
            // marketing blocks get no navigation callbacks here.
            ChangeMasterPasswordControl.OnNavigatedTo(navigationContext);
            SyncControl.OnNavigatedTo(navigationContext);
        }

        /// <inheritdoc/>
        public override void OnNavigatedFrom(NavigationContext navigationContext)
        {
            // Children are left first, in the same order they were entered, before the base
            // handles leaving.
            ChangeMasterPasswordControl.OnNavigatedFrom(navigationContext);
            SyncControl.OnNavigatedFrom(navigationContext);

            // Called last so that the base's leave handling comes after the children's, mirroring
            // the order on entry.
            base.OnNavigatedFrom(navigationContext);
        }
    }
}
