/*
 * Third settings page of the backup wizard, holding file version limits, password protection and
 * the restore utility copy option. The constructor seeds its fields from the storage's
 * HistoryDepth and HistoryDays, or from defaults of 3 versions and 10 days. Each setter writes
 * straight back into WizardData, and turning a limit off writes HistoryUnlimited. History days are
 * stored in days; TimeInterval and TimeUnit show them in days or weeks. The two TimeUnitViewModel
 * items receive this object as their interval provider, and they follow it only between Activate
 * and Deactivate. The password view model feeds WizardData.DataPassword, and
 * DoActionsBeforeApplying clears that password when both fields are empty.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Threading;
using JetBrains.Annotations;
using NorveVia.Kis.UI.Backup.Models.Storages;
using NorveVia.Kis.UI.Backup.Models.Tasks;
using NorveVia.Kis.UI.Backup.Services;
using NorveVia.Kis.UI.Backup.Services.Tasks.Backup.Drafts;
using NorveVia.Kis.UI.Backup.Services.Wizard;
using NorveVia.Kis.UI.Backup.ViewModel.BackupWizard.WizardNavigation;
using NorveVia.Kis.UI.Backup.Views.PasswordProtection;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.Common;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;
using NorveVia.UI.Platform.Views.PasswordProtection.ViewModel;

namespace NorveVia.Kis.UI.Backup.ViewModel.BackupWizard
{
    [UiEventStatistics]
    public sealed class TaskSettingsViewModel
        : BaseBackupWizardViewModel
        , IUiEventModifierForCommandClick
        , ICommandTechnicalIdModifier
        , ITimeIntervalProvider
    {
        /// <summary>
        /// Value written to HistoryDepth or HistoryDays when the matching limit is switched off.
        /// </summary>
        public const int HistoryUnlimited = -1;

        private bool _limitFileVersionsByNumber;

        private bool _limitFileVersionsByTime;

        private TimeUnitViewModel _timeUnit;

        private bool _passwordProtectionEnabled;

        private bool _copyRestoreUtility;

        /// <summary>
        /// Stored in days whichever unit is shown, for example 14 for two weeks.
        /// </summary>
        private int _historyDays = 10;

        private int _numberOfVersions = 3;

        private const int DaysInWeek = 7;

        [NotNull]
        public string ProductName { get; }

        public TaskSettingsViewModel(
            [NotNull] IWizardEventProvider wizardEventProvider,
            [NotNull] IBackupViewLauncher backupLauncher,
            [NotNull] NewPasswordViewModel newPasswordViewModel,
            [NotNull] RegionContextParametersRetriever parametersRetriever,
            [NotNull] TaskSettingsApplier taskSettingsApplier,
            [NotNull] IProductNameProvider productNameProvider,
            [NotNull] BackupTaskRepository backupTaskRepository,
            [NotNull] BackupDraftFactory backupDraftFactory,
            [NotNull] BackupWizardNavigationService wizardNavigationService,
            [NotNull] KisUiEventFactory uiEventFactory,
            [NotNull] IUiEventSender uiEventSender)
            : base(
                wizardEventProvider,
                backupLauncher,
                parametersRetriever,
                taskSettingsApplier,
                backupTaskRepository,
                backupDraftFactory,
                wizardNavigationService,
                uiEventFactory,
                uiEventSender)
        {
            BackupPassword = newPasswordViewModel.EnsureArgumentIsNotNull(nameof(newPasswordViewModel));
            ProductName = productNameProvider.EnsureArgumentIsNotNull(nameof(productNameProvider)).GetProductName();
            if (WizardData.Storage != null)
            {
                // A positive value means the limit is on, so zero or HistoryUnlimited leaves the
                // checkbox clear and keeps the default.
                _limitFileVersionsByNumber = WizardData.Storage.BackupSettings.HistoryDepth > 0;
                _limitFileVersionsByTime = WizardData.Storage.BackupSettings.HistoryDays > 0;
                _numberOfVersions = _limitFileVersionsByNumber ? WizardData.Storage.BackupSettings.HistoryDepth : 3;
                _historyDays = _limitFileVersionsByTime ? WizardData.Storage.BackupSettings.HistoryDays : 10;
            }

            TimeUnits = new ObservableCollection<TimeUnitViewModel>
            {
                new TimeUnitViewModel(HistoryTimeUnit.Days, this),
                new TimeUnitViewModel(HistoryTimeUnit.Weeks, this)
            };

            // Weeks are chosen only when the days divide evenly, for example 14 days shows as 2
            // Weeks and 10 days shows as 10 Days.
            var unit = _historyDays % DaysInWeek == 0 ? HistoryTimeUnit.Weeks : HistoryTimeUnit.Days;
            _timeUnit = TimeUnits.Single(i => i.Value == unit);

            // This goes through the setter, so WizardData.CopyRestoreUtility is written back with
            // the same value.
            CopyRestoreUtility = WizardData.CopyRestoreUtility;
        }

        public bool LimitFileVersionsByNumber
        {
            get { return _limitFileVersionsByNumber; }
            set
            {
                SetProperty(ref _limitFileVersionsByNumber, value, () =>
                {
                    if (value)
                    {
                        // Turning the limit on writes the number already shown into the storage
                        // settings.
                        WizardData.Storage.BackupSettings.HistoryDepth = NumberOfVersions;
                    }
                    else
                    {
                        // Resetting through the NumberOfVersions setter also rewrites
                        // HistoryDepth, using whatever value the flag has at that moment.
                        NumberOfVersions = 3;
                    }
                });
            }
        }

        public bool LimitFileVersionsByTime
        {
            get { return _limitFileVersionsByTime; }
            set
            {
                SetProperty(ref _limitFileVersionsByTime, value, () =>
                {
                    if (value)
                    {
                        // Turning the limit on writes the stored day count, not the number shown
                        // in the current unit.
                        WizardData.Storage.BackupSettings.HistoryDays = _historyDays;
                    }
                    else
                    {
// ReSharper disable PossibleNullReferenceException
                        TimeUnit = TimeUnits.Single(i => i.Value == HistoryTimeUnit.Days);
// ReSharper restore PossibleNullReferenceException
                        TimeInterval = 10;
                    }
                });
            }
        }

        public int NumberOfVersions
        {
            get { return _numberOfVersions; }
            set
            {
                _numberOfVersions = value;
                // With the limit off, the number is kept for display but the storage gets
                // HistoryUnlimited.
                WizardData.Storage.BackupSettings.HistoryDepth = _limitFileVersionsByNumber ? _numberOfVersions : HistoryUnlimited;
                RaisePropertyChanged(nameof(NumberOfVersions));
            }
        }

        public int TimeInterval
        {
            // Weeks use integer division, so 10 days would read as 1 week; the constructor and
            // TimeUnit setter avoid this by keeping week values as multiples of 7.
            get { return TimeUnit.Value == HistoryTimeUnit.Weeks ? _historyDays / DaysInWeek : _historyDays; }
            set
            {
                // For example, 3 in Weeks stores 21 days.
                _historyDays = _timeUnit.Value == HistoryTimeUnit.Weeks ? DaysInWeek * value : value;
                WizardData.Storage.BackupSettings.HistoryDays = _limitFileVersionsByTime ? _historyDays : HistoryUnlimited;
                RaisePropertyChanged(nameof(TimeInterval));
            }
        }

        public ObservableCollection<TimeUnitViewModel> TimeUnits { get; }

        public TimeUnitViewModel TimeUnit
        {
            get { return _timeUnit; }
            set
            {
                if (_timeUnit == value)
                {
                    return;
                }

                // The number shown is kept and the day count is rebuilt in the new unit. For
                // example, 2 Weeks (14 days) switched to Days stays at 2 and becomes 2 days, while
                // 10 Days switched to Weeks becomes 70 days.
                var interval = TimeInterval;
                _timeUnit = value;
                // This must run after _timeUnit changes, because the setter converts using the new
                // unit.
                TimeInterval = interval;
                RaisePropertyChanged(nameof(TimeUnit));
            }
        }

        [NotNull]
        public NewPasswordViewModel BackupPassword { get; }

        public bool PasswordProtectionEnabled
        {
            get { return _passwordProtectionEnabled; }
            set { SetProperty(ref _passwordProtectionEnabled, value, ResetPasswordIfProtectionDisabled); }
        }

        public bool PasswordProtectionAvailable
        {
            // Offered only when creating a task on a placeholder storage that is not online.
            get { return WizardData.IsCreateTaskMode && WizardData.Storage != null && WizardData.Storage.IsDummyStorage() && !WizardData.Storage.IsOnlineStorage(); }
        }

        public bool CanChangePassword
        {
            get { return PasswordProtectionAvailable && WizardData.CanChangePassword; }
        }

        public bool CopyRestoreUtility
        {
            get { return _copyRestoreUtility; }
            set { SetProperty(ref _copyRestoreUtility, value, () => { WizardData.CopyRestoreUtility = value; }); }
        }

        public bool IsOnlineStorage
        {
            get { return WizardData.Storage?.IsOnlineStorage() == true; }
        }

        public bool IsRealStorage
        {
            get { return WizardData.Storage?.IsRealStorage() == true; }
        }

        public override void Activate()
        {
            base.Activate();
            // Handlers added here are removed in Deactivate, so the two calls must stay paired.
            BackupPassword.PasswordConfirmedChanged += BackupPasswordChanged;
            TimeUnits.ForEach(t => t.Activate());
            // Queued at background priority, so it runs after the page has been shown.
            Executers.InUiAsync(CheckStorageExistence, DispatcherPriority.Background);
        }

        public override void Deactivate()
        {
            base.Deactivate();
            BackupPassword.PasswordConfirmedChanged -= BackupPasswordChanged;
            TimeUnits.ForEach(t => t.Deactivate());
        }

        public override bool CanProceed()
        {
            // Proceeding is allowed when protection is off, when both password fields are empty,
            // or when the password is valid.
            return (!PasswordProtectionEnabled ||
                    (BackupPassword.Password.Length == 0 && BackupPassword.PasswordConfirmation.Length == 0))
                   || BackupPassword.IsPasswordValid;
        }

        void ICommandTechnicalIdModifier.ModifyCommandTechnicalId(CommandInfo command, TechnicalIdBuilder builder)
        {
            // Save commands get the task mode appended so statistics can tell create and edit
            // apart.
            if (command.Command == SaveCommand || command.Command == SaveAndRunCommand)
            {
                builder.AppendEnum(WizardData.TaskMode);
            }
        }

        protected override void DoActionsBeforeApplying()
        {
            // The password can no longer be changed once the settings are applied.
            WizardData.CanChangePassword = false;

            // Empty fields mean no password, even if protection was ticked.
            if (BackupPassword.Password.Length == 0 && BackupPassword.PasswordConfirmation.Length == 0)
            {
                WizardData.DataPassword = null;
            }

            // The change notice is queued on the UI dispatcher instead of being raised inline.
            Executers.InUiAsync(() =>
            {
                RaisePropertyChanged(nameof(CanChangePassword));
            }, DispatcherPriority.Normal);
        }

        protected override void ExitFromWizardAfterSaving()
        {
            // The draft is removed first. The exit is then marked as permitted, and only after
            // that is the backup view shown, so the leaving page finds the flag set.
            BackupTaskRepository.RemoveDraft(WizardData.BackupId);
            Navigation.SetIsPermittedWayOut();
            BackupLauncher.ShowBackup();
        }

        private void ResetPasswordIfProtectionDisabled()
        {
            if (!PasswordProtectionEnabled)
            {
                WizardData.DataPassword = null;
            }
        }

        private void BackupPasswordChanged(object sender, EventArgs e)
        {
            // Only a confirmed valid password is copied; a mismatched entry leaves the previous
            // DataPassword in place.
            if (BackupPassword.IsPasswordValid)
            {
                WizardData.DataPassword = BackupPassword.Password;
            }
        }

        void IUiEventModifierForCommandClick.ModifyCommandClickEvent(CommandInfo command, UiEventBuilder builder)
        {
            // The statistics payload uses "Disabled" when a limit is off, and the unit's ToString
            // prints the enum name, for example "2 Weeks".
            var data = new StorageSettingsWindowNextData()
            {
                VersionNumber = LimitFileVersionsByNumber ? NumberOfVersions.ToString() : "Disabled",
                VersionLiveTime = LimitFileVersionsByTime ? $"{TimeInterval} {TimeUnit}" : "Disabled",
                PasswordUsage = PasswordProtectionEnabled,
                CopyRestoreUtility = CopyRestoreUtility
            };
            builder.SetData(data);
        }
    }
}
