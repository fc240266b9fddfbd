/*
 * Strategy for a task in the Deleted state. Start, stop, pause and resume do nothing, settings
 * changes are accepted without effect, and settings and statistics are fixed values, so only
 * DeleteProfile reaches the task manager.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kis.UI.Backup.Models.Tasks.Strategies
{
    public sealed class DeletedStrategy : BaseStrategy
    {
        #region private fields

        /// <summary>
        /// Created once, so Statistics and GetStatistics return the same freshly constructed
        /// instance.
        /// </summary>
        private readonly BackupStatistics _dummyStatistics;
        private readonly ITaskManager _taskManager;

        #endregion

        #region constructors

        public DeletedStrategy(TaskBase task, ITaskManager taskManager) : base(task)
        {
            _taskManager = Guard.EnsureArgumentIsNotNull(taskManager);
            _dummyStatistics = new BackupStatistics();
        }

        #endregion

        #region public properties

        /// <summary>
        /// An Unknown state means IsRunning, IsCompleted, IsStopped and the other flags all
        /// read false, as far as those checks shown compare it.
        /// </summary>
        public override NorveVia.Platform.NativeInterop.Enums.TaskManager.ProfileState State =>
            NorveVia.Platform.NativeInterop.Enums.TaskManager.ProfileState.Unknown;

        /// <summary>
        /// Reports success, so LastRunTaskResult of a task using this strategy reads sOk.
        /// </summary>
        public override NorveVia.Platform.NativeInterop.Eka.ResultCode LastError =>
            NorveVia.Platform.NativeInterop.Eka.ResultCode.sOk;

        #endregion
        #region public methods

        public override void Start()
        {
        }

        public override void Stop()
        {
        }

        public override void Pause()
        {
        }

        public override void Resume()
        {
        }

        /// <summary>
        /// Removes the profile named by the owning task from the task manager.
        /// </summary>
        public override void DeleteProfile()
        {
            _taskManager.DeleteProfile(Task.ProfileName);
        }

        /// <summary>
        /// Returns Ok without storing cfg, so TaskBase.ApplySettings treats it as success and
        /// raises Changed.
        /// </summary>
        public override PragueErrorCode ApplySettings(Cfg cfg)
        {
            return PragueErrorCode.Ok;
        }

        /// <summary>
        /// The shared constant is returned as is. TaskBase.Settings casts its settings to
        /// FileSyncProfile.
        /// </summary>
        public override Cfg GetSettings()
        {
            return BackupProfileConstants.DummySettings;
        }

        public override BackupStatistics GetStatistics()
        {
            return _dummyStatistics;
        }

        public override BackupStatistics Statistics => _dummyStatistics;

        #endregion
        #region protected properties

        protected override BackupTaskState TaskState => BackupTaskState.Deleted;

        #endregion
    }
}
