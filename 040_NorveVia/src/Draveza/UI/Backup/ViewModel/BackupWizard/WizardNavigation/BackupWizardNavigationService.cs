/*
 * Defines the four backup wizard pages in order: file selection, storage selection, schedule
 * settings and task settings. Each page's move actions are wired to the matching
 * IBackupViewNavigator call. The order of the AddStep calls sets each step's index, and through
 * the base class its neighbours. InitStep must run with the wizard data before any move action,
 * because every action reads _wizardData only when it is invoked and then passes it to the
 * navigator.
 */
using System;
using NorveVia.Kis.UI.Backup.Models.Tasks;
using NorveVia.Kis.UI.Backup.Services;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Backup.ViewModel.BackupWizard.WizardNavigation
{
    public sealed class BackupWizardNavigationService : BaseWizardNavigationService
    {
        public BackupWizardNavigationService(IBackupViewNavigator backupNavigator)
        {
            _backupNavigator = Guard.EnsureArgumentIsNotNull(backupNavigator);

            AddStep(MakeSelectFilesStep());
            AddStep(MakeSelectStorageStep());
            AddStep(MakeScheduleSettingsStep());
            AddStep(MakeTaskSettingsStep());
        }

        /// <summary>
        /// Replaces the wizard data shared by all steps, then returns the step registered for the
        /// given view model type. A type that was never registered makes First throw.
        /// </summary>
        public NavigationWizardStep InitStep(Type type, BackupTaskWizardData wizardData)
        {
            _wizardData = Guard.EnsureArgumentIsNotNull(wizardData);
            return GetStep(type);
        }

        /// <summary>
        /// The first page gets no previous action, so MoveToPrevPage on it only sets the
        /// inside-navigation flag.
        /// </summary>
        private NavigationWizardStep MakeSelectFilesStep()
        {
            var step = new NavigationWizardStep(this, typeof(SelectFilesViewModel));
            step.SetMoveToStepAction(() => _backupNavigator.ShowSelectFiles(Guard.EnsureIsNotNull(_wizardData)));
            step.SetMoveNextAction(() => _backupNavigator.ShowSelectStorage(Guard.EnsureIsNotNull(_wizardData)));
            return step;
        }

        private NavigationWizardStep MakeSelectStorageStep()
        {
            var step = new NavigationWizardStep(this, typeof(SelectStorageViewModel));
            step.SetMoveToStepAction(() => _backupNavigator.ShowSelectStorage(Guard.EnsureIsNotNull(_wizardData)));
            step.SetMoveNextAction(() => _backupNavigator.ShowScheduleSettings(Guard.EnsureIsNotNull(_wizardData)));
            step.SetMovePrevAction(() => _backupNavigator.ShowSelectFiles(Guard.EnsureIsNotNull(_wizardData)));
            return step;
        }

        private NavigationWizardStep MakeScheduleSettingsStep()
        {
            var step = new NavigationWizardStep(this, typeof(ScheduleSettingsViewModel));
            step.SetMoveToStepAction(() => _backupNavigator.ShowScheduleSettings(Guard.EnsureIsNotNull(_wizardData)));
            step.SetMoveNextAction(() => _backupNavigator.ShowTaskSettings(Guard.EnsureIsNotNull(_wizardData)));
            step.SetMovePrevAction(() => _backupNavigator.ShowSelectStorage(Guard.EnsureIsNotNull(_wizardData)));
            return step;
        }

        /// <summary>
        /// Next from the last page goes back to the main Backup view and needs no wizard data.
        /// </summary>
        private NavigationWizardStep MakeTaskSettingsStep()
        {
            var step = new NavigationWizardStep(this, typeof(TaskSettingsViewModel));
            step.SetMoveToStepAction(() => _backupNavigator.ShowTaskSettings(Guard.EnsureIsNotNull(_wizardData)));
            step.SetMoveNextAction(() => _backupNavigator.ShowBackup());
            step.SetMovePrevAction(() => _backupNavigator.ShowScheduleSettings(Guard.EnsureIsNotNull(_wizardData)));
            return step;
        }

        /// <summary>
        /// Shared by the actions of every step; it stays null until InitStep runs.
        /// </summary>
        private BackupTaskWizardData _wizardData;
        private readonly IBackupViewNavigator _backupNavigator;
    }
}
