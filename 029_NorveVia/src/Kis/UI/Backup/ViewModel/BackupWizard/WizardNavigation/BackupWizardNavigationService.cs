/*
 * Backup wizard navigation with four steps in a fixed order: files, storage, schedule, task
 * settings. The constructor builds each step and registers its actions, so that order sets every
 * step's index and neighbours. InitStep stores the wizard data and returns the step for a view
 * model type. Each action checks that the data is set at the moment it runs. InitStep must
 * therefore be called before any move.
 */
using System;
using NorveVia.Kis.UI.Backup.Models.Tasks;
using NorveVia.Kis.UI.Backup.Services;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Backup.ViewModel.BackupWizard.WizardNavigation
{
    public sealed class BackupWizardNavigationService : BaseWizardNavigationService
    {
        private BackupTaskWizardData? _wizardData;
        private readonly IBackupViewLauncher _backupLauncher;

        public BackupWizardNavigationService(IBackupViewLauncher backupLauncher)
        {
            _backupLauncher = backupLauncher.EnsureArgumentIsNotNull(nameof(backupLauncher));

            // The order of these calls is the page order; moving a call changes the step numbers
            // and the next and previous links.
            AddStep(MakeSelectFilesStep());
            AddStep(MakeSelectStorageStep());
            AddStep(MakeScheduleSettingsStep());
            AddStep(MakeTaskSettingsStep());
        }

        public NavigationWizardStep InitStep(Type type, BackupTaskWizardData wizardData)
        {
            // The same data is shared by every step's action and is replaced on each call.
            _wizardData = wizardData.EnsureArgumentIsNotNull(nameof(wizardData));
            return GetStep(type);
        }

        /// <summary>
        /// The first step has no previous action, so moving back from it only sets the
        /// inside-navigation flag.
        /// </summary>
        private NavigationWizardStep MakeSelectFilesStep()
        {
            var step = new NavigationWizardStep(
                this,
                typeof(SelectFilesViewModel));
            // The lambda reads _wizardData when it runs, not when it is built, so a later InitStep
            // changes what it shows.
            step.SetMoveToStepAction(() => _backupLauncher.ShowSelectFiles(_wizardData.EnsureIsNotNull(nameof(_wizardData))));
            step.SetMoveNextAction(() => _backupLauncher.ShowSelectStorage(_wizardData.EnsureIsNotNull(nameof(_wizardData))));
            return step;
        }

        private NavigationWizardStep MakeSelectStorageStep()
        {
            var step = new NavigationWizardStep(
                this,
                typeof(SelectStorageViewModel));
            step.SetMoveToStepAction(() => _backupLauncher.ShowSelectStorage(_wizardData.EnsureIsNotNull(nameof(_wizardData))));
            step.SetMoveNextAction(() => _backupLauncher.ShowScheduleSettings(_wizardData.EnsureIsNotNull(nameof(_wizardData))));
            step.SetMovePrevAction(() => _backupLauncher.ShowSelectFiles(_wizardData.EnsureIsNotNull(nameof(_wizardData))));
            return step;
        }

        private NavigationWizardStep MakeScheduleSettingsStep()
        {
            var step = new NavigationWizardStep(
                this,
                typeof(ScheduleSettingsViewModel));
            step.SetMoveToStepAction(() => _backupLauncher.ShowScheduleSettings(_wizardData.EnsureIsNotNull(nameof(_wizardData))));
            step.SetMoveNextAction(() => _backupLauncher.ShowTaskSettings(_wizardData.EnsureIsNotNull(nameof(_wizardData))));
            step.SetMovePrevAction(() => _backupLauncher.ShowSelectStorage(_wizardData.EnsureIsNotNull(nameof(_wizardData))));
            return step;
        }

        private NavigationWizardStep MakeTaskSettingsStep()
        {
            var step = new NavigationWizardStep(
                this,
                typeof(TaskSettingsViewModel));
            step.SetMoveToStepAction(() => _backupLauncher.ShowTaskSettings(_wizardData.EnsureIsNotNull(nameof(_wizardData))));
            // Moving past the last step leaves the wizard for the main backup view and needs no
            // wizard data.
            step.SetMoveNextAction(() => _backupLauncher.ShowBackup());
            step.SetMovePrevAction(() => _backupLauncher.ShowScheduleSettings(_wizardData.EnsureIsNotNull(nameof(_wizardData))));
            return step;
        }
    }
}
