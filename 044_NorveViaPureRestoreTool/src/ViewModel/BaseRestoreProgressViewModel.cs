/*
 * Exposes a RestoreTask's progress statistics as bindable properties. Each getter reads the
 * current task directly, so RestoreTask must be set before any binding reads them. Setting
 * RestoreTask moves the StatisticsChanged subscription from the previous task to the new one. Each
 * statistics change then refreshes every property at once. Cancelling runs the OnGoingToCancel
 * hook, stops the task and then calls the derived class's OnCancel.
 */
using System;
using System.IO;
using System.Windows.Input;

using NorveVia.Pure.RestoreTool.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Pure.RestoreTool.ViewModel
{
    public abstract class BaseRestoreProgressViewModel : BaseViewModel
    {
        public const string RestoreTaskProfileParameter = "RestoreTaskProfile";
        private RestoreTask _restoreTask;

        public BaseRestoreProgressViewModel()
        {
            // The order matters: OnGoingToCancel runs while the task is still running, and
            // OnCancel runs only after Stop has returned.
            CancelCommand = new DelegateCommand(() =>
                                                {
                                                    OnGoingToCancel();
                                                    StopRestoreTask();
                                                    OnCancel();
                                                });
        }

        public string BackupName => _restoreTask.BackupName;

        public ICommand CancelCommand { get; }

        /// <summary>
        /// Scales Completion down by a hundred, so a Completion of 50 becomes 0.5.
        /// </summary>
        public double RestoreProgress => _restoreTask.Completion * .01;

        public string CurrentFile => Path.GetFileName(_restoreTask.CurrentFile);

        public uint RestoredFilesCount => _restoreTask.RestoredFilesCount;

        public uint TotalFilesCount => _restoreTask.TotalFilesCount;

        public TimeSpan ElapsedTime => _restoreTask.ElapsedTime;

        /// <summary>
        /// True only when the task's RestorePath holds non-whitespace text, so an empty RestorePath
        /// means no custom destination.
        /// </summary>
        public bool IsCustomDestinationPath => !string.IsNullOrWhiteSpace(DestinationPath);

        public string DestinationPath => _restoreTask.RestorePath;

        public RestoreTask RestoreTask
        {
            get { return _restoreTask; }
            set
            {
                Guard.ArgumentIsNotNull(value);
                // Detaches from the previous task so its statistics no longer refresh this view
                // model.
                RestoreTask oldRestoreTask = _restoreTask;
                if (oldRestoreTask != null)
                {
                    oldRestoreTask.StatisticsChanged -= Notify;
                }

                _restoreTask = value;
                _restoreTask.StatisticsChanged += Notify;

                OnRestoreTaskSet(oldRestoreTask, value);
            }
        }

        protected void StopRestoreTask() => _restoreTask.Stop();

        protected virtual void OnRestoreTaskSet(RestoreTask oldValue, RestoreTask newValue)
        { }

        protected virtual void OnGoingToCancel()
        { }

        protected abstract void OnCancel();

        private void Notify(object sender, EventArgs args) => RaiseAllPropertiesChanged();
    }
}
