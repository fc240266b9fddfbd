/*
 * Backs the per-account parental control page. It reads the account's user id and account info
 * once at construction, exposes the four usage-statistics view models, and lets the user switch
 * the account's profile type or import and export its settings. Choosing a profile writes that
 * profile's settings into the shared task settings and applies them. The settings Changed event
 * re-derives the profile type, so edits made elsewhere show up in the binding. When the account
 * leaves Custom, its settings are kept in memory so that switching back to Custom can restore
 * them; an import discards that copy.
 */
using NorveVia.Kis.UI.ParentalControl.ViewModel.Reports;
using NorveVia.Kis.UI.ParentalControl.ViewModel.Reports.Computer;
using NorveVia.Kis.UI.ParentalControl.ViewModel.Reports.Applications;
using NorveVia.Kis.UI.ParentalControl.ViewModel.Reports.Internet;
using NorveVia.Kis.UI.ParentalControl.ViewModel.Reports.WordsTracking;

using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using NorveVia.Kis.UI.ParentalControl.Service;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ParentalControl;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Common.Services.UiServices;
using Prism.Regions;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Services.Interactivity;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;
using NorveVia.UI.Platform.Services.Threading.Executing;
using NorveVia.UI.Platform.Services.UiServices;
using NorveVia.UI.ProtectedView.Navigation;
using NorveVia.UI.Framework.Guards;
using System;

namespace NorveVia.Kis.UI.ParentalControl.ViewModel
{
    public sealed class AccountMainPageViewModel : BaseViewModel, INavigationAware
    {
        /// <summary>
        /// A failing import or export that returns this code is traced but shows no error dialog.
        /// Every other non-success code shows the error dialog.
        /// </summary>
        private const ResultCode KnownExternalSettingsError = unchecked((ResultCode)0x80000051);

        private readonly string _userId;
        private readonly Lazy<ViewNavigator> _viewLauncher;
        private readonly AccountMainPageViewModelComponents _accountMainPageViewModelComponents;
        private readonly TimeZoneManager _timeZoneManager;
        /// <summary>
        /// Cached profile type of this account. The setter and OnSettingsChanged both update it,
        /// and OnProfileTypeChanged reads it as the previous value.
        /// </summary>
        private ParentalControlProfileType _profileType;
        /// <summary>
        /// In-memory copy of this account's settings, taken when the profile moves away from
        /// Custom. It is null until then and again after any import.
        /// </summary>
        private ParentalControlExUserSettings _backupedCustomSettings;
        private readonly ISettingsWithEnabled<ParentalControlExTaskSettings> _settingsController;
        private readonly ISettingsApplier _settingsApplier;
        private readonly ApplicationSettingsController _applicationSettingsController;
        private readonly Lazy<SettingsExporter> _settingsExporter;

        public AccountMainPageViewModel(AccountMainPageViewModelComponents accountMainPageViewModelComponents,
                                              ResetingOfUsageStatisticsWarningViewModel resetingOfUsageStatisticsWarning,
                                              ISettingsManager settingsManager,
                                              ISettingsApplier settingsApplier,
                                              ApplicationSettingsController applicationSettingsController,
                                              AccountInfoProvider accountInfoProvider,
                                              TimeZoneManager timeZoneManager,
                                              Func<SettingsExporter> settingsExporter,
                                              IUserIdRetriever userIdRetriever,
                                              Func<ViewNavigator> viewLauncher)
        {
            Guard.ArgumentIsNotNull(accountMainPageViewModelComponents);
            Guard.ArgumentIsNotNull(resetingOfUsageStatisticsWarning);
            Guard.ArgumentIsNotNull(settingsManager);
            Guard.ArgumentIsNotNull(settingsApplier);
            Guard.ArgumentIsNotNull(applicationSettingsController);
            Guard.ArgumentIsNotNull(accountInfoProvider);
            Guard.ArgumentIsNotNull(timeZoneManager);
            Guard.ArgumentIsNotNull(settingsExporter);
            Guard.ArgumentIsNotNull(userIdRetriever);
            Guard.ArgumentIsNotNull(viewLauncher);

            _settingsApplier = settingsApplier;
            _timeZoneManager = timeZoneManager;
            // The navigator and exporter factories are wrapped in Lazy, so each is created only
            // when a dialog or file operation first needs it and is then reused.
            _viewLauncher = new Lazy<ViewNavigator>(viewLauncher);
            _settingsExporter = new Lazy<SettingsExporter>(settingsExporter);
            _applicationSettingsController = applicationSettingsController;

            // The user id is fetched once, and every later settings lookup, import and export
            // targets this account.
            _userId = userIdRetriever.GetUserId();
            AccountInfo = accountInfoProvider.GetAccountInfo(_userId);
            _accountMainPageViewModelComponents = accountMainPageViewModelComponents;
            ComputerUsageStatisticsViewModel = _accountMainPageViewModelComponents.ComputerUsageStatisticsViewModel;
            ApplicationsUsageStatisticsViewModel = _accountMainPageViewModelComponents.ApplicationsUsageStatisticsViewModel;
            InternetUsageStatisticsViewModel = _accountMainPageViewModelComponents.InternetUsageStatisticsViewModel;
            WordsTrackingStatisticsViewModel = _accountMainPageViewModelComponents.WordsTrackingStatisticsViewModel;
            ResetingOfUsageStatisticsWarning = resetingOfUsageStatisticsWarning;

            _settingsController = settingsManager.ParentalControlSettings;

            // Any change to the parental control settings, whether made from this page or
            // elsewhere, re-derives the profile type through OnSettingsChanged.
            _settingsController.Changed += (o, e) =>
            {
                OnSettingsChanged();
            };

            // The initial profile type is read straight from the stored settings, with no change
            // notification and nothing applied.
            _profileType = Service.ParentalControlSettings.GetUserSettingsProfileType(_settingsController, _userId, applicationSettingsController);

            ImportSettings = new DelegateCommand(DoImportSettings);
            ExportSettings = new DelegateCommand(DoExportSettings);
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // AccountMainPage does not know anything about which account is expected.
            // It should reuse already existed view, if there is any.
            return true;
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // Statistics refresh only while the page is shown. OnNavigatedFrom stops the refresh
            // and closes the reset warning.
            _accountMainPageViewModelComponents.StartAutoUpdate();
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
            _accountMainPageViewModelComponents.StopAutoUpdate();
            ResetingOfUsageStatisticsWarning.Close();
        }

        public ParentalControlProfileType ParentalControlProfileType
        {
            get => _profileType;
            set
            {
                // This runs before _profileType is overwritten, so OnProfileTypeChanged still sees
                // the previous type when deciding whether to back up Custom settings. Assigning
                // the current value again still goes through this path and reapplies the profile.
                OnProfileTypeChanged(value);

                _profileType = value;

                ParCtrlTrace.Tracer.TraceInformation($"Account: Set profile {_profileType} for user {_userId}");
                RaisePropertyChanged(nameof(ParentalControlProfileType));
            }
        }

        /// <summary>
        /// These four types are offered for selection. Custom is not among them, but it can still
        /// be the current value when OnSettingsChanged derives it from the stored settings.
        /// </summary>
        public ObservableCollection<ParentalControlProfileType> ParentalControlProfileTypes { get; } =
           [
               ParentalControlProfileType.OnlyStatistics,
               ParentalControlProfileType.Child,
               ParentalControlProfileType.Teenager,
               ParentalControlProfileType.Default,
           ];

        public AccountInfo AccountInfo { get; private set; }

        public ComputerUsageStatisticsViewModel ComputerUsageStatisticsViewModel { get; private set; }

        public ApplicationsUsageStatisticsViewModel ApplicationsUsageStatisticsViewModel { get; private set; }

        public InternetUsageStatisticsViewModel InternetUsageStatisticsViewModel { get; private set; }

        public WordsTrackingStatisticsViewModel WordsTrackingStatisticsViewModel { get; private set; }

        public ResetingOfUsageStatisticsWarningViewModel ResetingOfUsageStatisticsWarning { get; private set; }

        public BrowseFileOrFolderRequest ImportFileNameRequest { get; } = new BrowseFileOrFolderRequest();
        public BrowseFileOrFolderRequest ExportFileNameRequest { get; } = new BrowseFileOrFolderRequest();

        public ICommand ImportSettings { get; private set; }
        public ICommand ExportSettings { get; private set; }

        /// <summary>
        /// Unlike the setter, this only mirrors the stored settings. It applies nothing and raises
        /// the notification only when the derived type differs from the cached one.
        /// </summary>
        private void OnSettingsChanged()
        {
            var newProfileType = Service.ParentalControlSettings.GetUserSettingsProfileType(_settingsController, _userId, _applicationSettingsController);
            if (newProfileType == _profileType)
                return;

            _profileType = newProfileType;
            RaisePropertyChanged(nameof(ParentalControlProfileType));

            ParCtrlTrace.Tracer.TraceInformation($"Account: Set profile {_profileType} for user {_userId}");
        }

        private void OnProfileTypeChanged(ParentalControlProfileType newProfileType)
        {
            // The task settings object is read as a whole, modified only for this user, and then
            // applied back through the controller.
            var taskSettings = _settingsController.GetSettings();

            // Switching to Custom applies no profile defaults. It writes back the backup if one
            // exists; with no backup the current settings are left as they are. In both cases the
            // return skips the time zone sync below.
            if (newProfileType == ParentalControlProfileType.Custom)
            {
                if (_backupedCustomSettings != null)
                {
                    taskSettings.SetUserSettings(_userId, _backupedCustomSettings);
                    _settingsApplier.ApplyWithSupressSettingsSavedNotification(_settingsController, taskSettings);
                }
                return;
            }

            var prevSettings = Service.ParentalControlSettings.GetPerUserSettings(taskSettings, _userId);
            // _profileType still holds the old type here. For example, moving from Custom to Child
            // saves the custom settings, so a later switch back to Custom can restore them.
            if (_profileType == ParentalControlProfileType.Custom)
            {
                _backupedCustomSettings = prevSettings;
            }

            // If no settings exist for the chosen profile, nothing is applied. Any Custom backup
            // taken just above stays in place.
            if (Service.ParentalControlSettings.GetProfileSettings(
                taskSettings,
                newProfileType) is not { } profileSettings)
            {
                return;
            }

            var settingsData = Service.ParentalControlSettings.SetDefaults(
                profileSettings,
                _applicationSettingsController);

            // OnlyStatistics always turns enforcement off, while other profiles keep the previous
            // on/off state. For example, previous Enabled true with new Teenager gives true, but
            // previous true with new OnlyStatistics gives false.
            settingsData.Enabled = newProfileType != ParentalControlProfileType.OnlyStatistics &&
                                   prevSettings.Enabled;

            taskSettings.SetUserSettings(_userId, settingsData);
            _settingsApplier.ApplyWithSupressSettingsSavedNotification(_settingsController, taskSettings);

            // restart timezone combined interval may be necessary, as new profile's daily limit interval is different
            _timeZoneManager.SynchronizeCachedTimeZoneIfNecessary();
        }

        /// <summary>
        /// Asks the view for a target path through ExportFileNameRequest. The export for this
        /// account happens inside the callback the view invokes with that path.
        /// </summary>
        private void DoExportSettings()
        {
            ExportFileNameRequest.Raise(resultPath =>
            {
                ParCtrlTrace.Tracer.TraceInformation($"Account: Exporting settings to file {resultPath}");

                var resultCode = _settingsExporter.Value.ExportParentalControlSettingsToFile(
                    resultPath, _userId);

                if (resultCode != ResultCode.sOk)
                {
                    ParCtrlTrace.Tracer.TraceError($"Account: Exporting of settings failed with error {resultCode}");

                    if (resultCode == KnownExternalSettingsError)
                    {
                        // pass for known error
                    }
                    else
                    {
                        // false marks the dialog as an export failure; the import path passes
                        // true.
                        _viewLauncher.Value.ShowParentalControlImportExportSettingsErrorDialog(resultCode, false);
                    }
                }
            });
        }

        /// <summary>
        /// Mirrors DoExportSettings. After the import, however, the page drops its backup and
        /// re-reads its state whatever the result code.
        /// </summary>
        private void DoImportSettings()
        {
            ImportFileNameRequest.Raise(resultPath =>
            {
                ParCtrlTrace.Tracer.TraceInformation($"AccountMainPage: Importing settings from file {resultPath}");

                var resultCode = _settingsExporter.Value.ImportParentalControlSettingsFromFile(
                    resultPath, _userId);

                if (resultCode != ResultCode.sOk)
                {
                    ParCtrlTrace.Tracer.TraceError($"AccountMainPage: Importing of settings failed with error {resultCode}");

                    if (resultCode == KnownExternalSettingsError)
                    {
                        // pass for known error
                    }
                    else
                    {
                        _viewLauncher.Value.ShowParentalControlImportExportSettingsErrorDialog(resultCode, true);
                    }
                }
                // Backup might be stale
                _backupedCustomSettings = null;

                // Raises change notification for every property, so bindings re-read their values
                // after the import. The cached _profileType itself is not recomputed in this
                // method.
                RaiseAllPropertiesChanged();
            });
        }
    }
}
