/*
 * Backs the last backup wizard page, where the user sets how many file versions and how many days
 * of history a storage keeps, can protect the backup with a password, and chooses whether to copy
 * the restore utility. Each setting is written straight into WizardData. The history period is
 * kept in days in _historyDays and shown as TimeInterval in the unit picked through TimeUnit.
 * While the page is activated, each TimeUnitViewModel option mirrors TimeInterval. The class also
 * shapes the statistics sent for command clicks.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Threading;
using JetBrains.Annotations;
using NorveVia.Kis.UI.Backup.Models.Storages;
using NorveVia.Kis.UI.Backup.Models.Tasks;
using NorveVia.Kis.UI.Backup.Services;
using NorveVia.Kis.UI.Backup.Services.Wizard;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.Backup.Resources;
using NorveVia.Kis.UI.Backup.Services.Tasks.Backup;
using NorveVia.Kis.UI.Backup.Services.Tasks.Backup.Drafts;
using NorveVia.Kis.UI.Backup.ViewModel.BackupWizard.WizardNavigation;
using NorveVia.Kis.UI.Backup.ViewModel.Tasks;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Extensions.Validation;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Extensions;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Extensions.SecureStrings;
using NorveVia.UI.Framework.UiKit.Base.Buttons;
using NorveVia.UI.Framework.Win32;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;
using NorveVia.UI.Platform.Views.PasswordProtection.ViewModel;

namespace NorveVia.Kis.UI.Backup.ViewModel.BackupWizard
{
    [UiEventStatistics]
    public sealed class TaskSettingsViewModel :
        BaseBackupWizardViewModel,
        IUiEventModifierForCommandClick,
        ICommandTechnicalIdModifier,
        ITimeIntervalProvider
    {
        public TaskSettingsViewModel(
            IWizardEventProvider wizardEventProvider,
            IBackupViewNavigator backupNavigator,
            NewPasswordViewModel newPasswordViewModel,
            RegionContextParametersRetriever parametersRetriever,
            TaskSettingsApplier taskSettingsApplier,
            IProductNameProvider productNameProvider,
            BackupTaskRepository backupTaskRepository,
            BackupDraftFactory backupDraftFactory, 
            BackupWizardNavigationService wizardNavigationService,
            KisUiEventFactory uiEventFactory,
            IUiEventSender uiEventSender,
            BackNavigationService backNavigationService)
        : base(
            wizardEventProvider,
            backupNavigator,
            parametersRetriever,
            taskSettingsApplier,
            backupTaskRepository,
            backupDraftFactory, 
            wizardNavigationService,
            uiEventFactory,
            uiEventSender,
            backNavigationService)
        {
            BackupPassword = Guard.EnsureArgumentIsNotNull(newPasswordViewModel);
            ProductName = Guard.EnsureArgumentIsNotNull(productNameProvider).GetProductName();

            // Without a storage the field defaults stay: no limits, 3 versions and 10 days. A
            // stored depth or day count above zero turns the matching limit on. Zero or less
            // leaves it off and shows the default value instead.
            if (WizardData.Storage != null)
            {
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

            // A day count that divides evenly by seven opens in weeks, so 14 days shows as 2
            // Weeks. The default 10 days stays as 10 Days.
            var unit = _historyDays%DaysInWeek == 0 ? HistoryTimeUnit.Weeks : HistoryTimeUnit.Days;
            _timeUnit = TimeUnits.Single(i => i.Value == unit);
            CopyRestoreUtility = WizardData.CopyRestoreUtility;
        }

        public string ProductName { get; }
        /// <summary>
        /// Turning the limit on copies the current count into HistoryDepth. Turning it off resets
        /// the count to 3 through NumberOfVersions, whose setter stores HistoryUnlimited in
        /// HistoryDepth while the flag field is false.
        /// </summary>
        public bool LimitFileVersionsByNumber
        {
            get => _limitFileVersionsByNumber;
            set => SetProperty(ref _limitFileVersionsByNumber, value, () =>
            {
                if (value)
                {
                    WizardData.Storage.BackupSettings.HistoryDepth = NumberOfVersions;
                }
                else
                {
                    NumberOfVersions = 3;
                }
            });
        }

        /// <summary>
        /// Turning the limit on copies the day count into HistoryDays. Turning it off resets the
        /// unit to Days and the interval to 10, and TimeInterval's setter then stores
        /// HistoryUnlimited while the flag field is false.
        /// </summary>
        public bool LimitFileVersionsByTime
        {
            get => _limitFileVersionsByTime;
            set => SetProperty(ref _limitFileVersionsByTime, value, () =>
            {
                if (value)
                {
                    WizardData.Storage.BackupSettings.HistoryDays = _historyDays;
                }
                else
                {
                    TimeUnit = TimeUnits.Single(i => i.Value == HistoryTimeUnit.Days);
                    TimeInterval = 10;
                }
            });
        }

        /// <summary>
        /// HistoryDepth gets the count only while the limit is on; otherwise it gets
        /// HistoryUnlimited.
        /// </summary>
        public int NumberOfVersions
        {
            get => _numberOfVersions;
            set
            {
                _numberOfVersions = value;
                WizardData.Storage.BackupSettings.HistoryDepth = _limitFileVersionsByNumber ? _numberOfVersions : HistoryUnlimited;
                RaisePropertyChanged(nameof(NumberOfVersions)); 
            }
        }

        /// <summary>
        /// Converts between the stored days and the displayed unit. In weeks, 21 days reads as 3
        /// and writing 3 stores 21; in days the two numbers are equal. Reads use integer division,
        /// so in weeks only a multiple of seven reads back exactly.
        /// </summary>
        public int TimeInterval
        {
            get => TimeUnit.Value == HistoryTimeUnit.Weeks ? _historyDays / DaysInWeek : _historyDays;
            set
            {
                _historyDays = _timeUnit.Value == HistoryTimeUnit.Weeks ? DaysInWeek * value : value;
                WizardData.Storage.BackupSettings.HistoryDays = _limitFileVersionsByTime ? _historyDays : HistoryUnlimited;
                RaisePropertyChanged(nameof(TimeInterval));
            }
        }

        public ObservableCollection<TimeUnitViewModel> TimeUnits { get; }
        /// <summary>
        /// Switching the unit keeps the displayed number and rescales the days. For example, 14
        /// shown in Days becomes 14 Weeks, and _historyDays goes from 14 to 98. The old interval
        /// has to be read before _timeUnit changes, because the getter depends on the unit.
        /// Assigning the option already selected does nothing.
        /// </summary>
        public TimeUnitViewModel TimeUnit
        {
            get => _timeUnit; set
            {
                if (_timeUnit != value)
                {
                    var oldInterval = TimeInterval;
                    _timeUnit = value;
                    TimeInterval = oldInterval;
                    RaisePropertyChanged(nameof(TimeUnit));
                }
            }
        }

        [NotNull]
        public NewPasswordViewModel BackupPassword { get; }

        /// <summary>
        /// The callback given to SetProperty clears WizardData.DataPassword when protection is
        /// turned off.
        /// </summary>
        public bool PasswordProtectionEnabled
        {
            get => _passwordProtectionEnabled;
            set => SetProperty(ref _passwordProtectionEnabled, value, ResetPasswordIfProtectionDisabled);
        }

        /// <summary>
        /// Offered only while creating a task with a dummy storage that is not an online one.
        /// </summary>
        public bool PasswordProtectionAvailable => WizardData.IsCreateTaskMode
                                                   && WizardData.Storage != null
                                                   && WizardData.Storage.IsDummyStorage()
                                                   && !WizardData.Storage.IsOnlineStorage();
        public bool CopyRestoreUtility
        {
            get => _copyRestoreUtility;
            set => SetProperty(ref _copyRestoreUtility, value, () =>
            {
                WizardData.CopyRestoreUtility = value;
            });
        }

        public bool IsOnlineStorage => WizardData.Storage?.IsOnlineStorage() == true;
        public bool IsRealStorage => WizardData.Storage?.IsRealStorage() == true;

        /// <summary>
        /// Subscribes to password confirmation changes and starts each time-unit option mirroring
        /// TimeInterval; Deactivate undoes both. CheckStorageExistence is queued on the UI
        /// dispatcher at Background priority instead of running inline.
        /// </summary>
        public override void Activate()
        {
            base.Activate();
            BackupPassword.PasswordConfirmedChanged += BackupPasswordChanged;
            TimeUnits.ForEach(t => t.Activate());
            InUiAsync(CheckStorageExistence, DispatcherPriority.Background);
        }

        public override void Deactivate()
        {
            base.Deactivate();
            BackupPassword.PasswordConfirmedChanged -= BackupPasswordChanged;
            TimeUnits.ForEach(t => t.Deactivate());
        }

        /// <summary>
        /// Lets the wizard go on in three cases: protection is off, both password fields are empty,
        /// or the password is valid. An empty pair counts as no password, and
        /// DoActionsBeforeApplying turns it into a null DataPassword.
        /// </summary>
        public override bool CanProceed()
        {
            return !PasswordProtectionEnabled
                   || (BackupPassword.Password.Length == 0 && BackupPassword.PasswordConfirmation.Length == 0)
                   || BackupPassword.IsPasswordValid;
        }

        protected override void DoActionsBeforeApplying()
        {
            if (BackupPassword.Password.Length == 0 && BackupPassword.PasswordConfirmation.Length == 0)
            {
                WizardData.DataPassword = null;
            }
        }

        /// <summary>
        /// Drops this backup's draft, then marks the way out as permitted before ShowBackup
        /// navigates away, so the flag is already set when that navigation happens.
        /// </summary>
        protected override void ExitFromWizardAfterSaving()
        {
            BackupTaskRepository.RemoveDraft(WizardData.BackupId);
            Navigation.SetIsPermittedWayOut();
            // переход на страничку Backup
            BackupNavigator.ShowBackup();
        }

        private void ResetPasswordIfProtectionDisabled()
        {
            if (!PasswordProtectionEnabled)
            {
                WizardData.DataPassword = null;
            }
        }

        /// <summary>
        /// Only a valid password is copied into WizardData as a SecureString. An invalid one leaves
        /// the previous DataPassword as it was.
        /// </summary>
        private void BackupPasswordChanged(object sender, EventArgs e)
        {
            if (BackupPassword.IsPasswordValid)
            {
                WizardData.DataPassword = BackupPassword.Password.ToSecureString();
            }
        }

        /// <summary>
        /// Fills the statistics payload for command clicks. VersionLiveTime joins the interval with
        /// the unit's ToString, giving for example "2 Weeks". PasswordUsage is also true when the
        /// storage is already password protected.
        /// </summary>
        void IUiEventModifierForCommandClick.ModifyCommandClickEvent(CommandInfo command, UiEventBuilder builder)
        {
            var data = new StorageSettingsWindowNextData()
            {
                VersionNumber = LimitFileVersionsByNumber ? NumberOfVersions.ToString() : "Disabled",
                VersionLiveTime = LimitFileVersionsByTime ? $"{TimeInterval} {TimeUnit}" : "Disabled",
                PasswordUsage = (PasswordProtectionEnabled && BackupPassword.IsPasswordValid) || WizardData.Storage?.IsPaswordProtected == true,
                CopyRestoreUtility = CopyRestoreUtility
            };

            builder.SetData(data);
        }

        /// <summary>
        /// Only the two save commands get the task mode appended to their technical id.
        /// </summary>
        void ICommandTechnicalIdModifier.ModifyCommandTechnicalId(
            CommandInfo command,
            TechnicalIdBuilder builder)
        {
            if (command.Command == SaveCommand || command.Command == SaveAndRunCommand)
            {
                builder.AppendEnum(WizardData.TaskMode);
            }
        }

        /// <summary>
        /// Written to HistoryDepth or HistoryDays to mean no limit. The constructor treats any
        /// stored value of zero or below as unlimited.
        /// </summary>
        public const int HistoryUnlimited = -1;
        private const int DaysInWeek = 7;
        private bool _limitFileVersionsByNumber = false;
        private bool _limitFileVersionsByTime = false;
        private int _historyDays = 10;
        private int _numberOfVersions = 3;
        private TimeUnitViewModel _timeUnit;
        private bool _passwordProtectionEnabled = false;
        private bool _copyRestoreUtility = false;
    }
}
