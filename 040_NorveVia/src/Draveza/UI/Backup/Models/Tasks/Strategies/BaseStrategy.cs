/*
 * Abstract base for the per-state strategies a backup task delegates to. It keeps the owning task
 * and a tracer, declares the control, settings and statistics members each strategy implements,
 * and gives subclasses protected helpers that raise the four events the task subscribes to.
 */
using System;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kis.UI.Backup.Models.Tasks.Strategies
{
    public abstract class BaseStrategy : ITaskStrategy
    {
        #region protected properties

        protected ComponentTracer Tracer { get; }


        protected TaskBase Task { get; }

        #endregion

        #region constructors

        protected BaseStrategy(TaskBase task)
        {
            // The owning task is required because subclasses read from it, as DeletedStrategy does
            // with Task.ProfileName.
            Task = Guard.EnsureArgumentIsNotNull(task);
            Tracer = ComponentTracer.Get("Backup", this);
        }

        #endregion
        #region events
        /// <summary>
        /// Every event starts with an empty handler, so the Raise helpers can invoke it without a
        /// null check.
        /// </summary>
        public event Action<string, ProfileState, ProfileState> ProfileStateChanged =
            (a, b, c) => { };
        public event EventHandler StatisticsChanged = (a, b) => { };
        public event EventHandler SettingsModified = (a, b) => { };

        public event EventHandler ProfileDeleted = (a, b) => { };



        #endregion

        #region public properties

        public abstract ProfileState State { get; }


        public abstract NorveVia.Platform.NativeInterop.Eka.ResultCode LastError { get; }

        #endregion

        #region public methods

        public abstract void Start();

        public abstract void Stop();

        public abstract void Pause();

        public abstract void Resume();

        public abstract void DeleteProfile();

        public abstract PragueErrorCode ApplySettings(Cfg cfg);

        public abstract Cfg GetSettings();

        public abstract BackupStatistics GetStatistics();

        public abstract BackupStatistics Statistics { get; }

        /// <summary>
        /// Does nothing by default. TaskBase calls it each time it replaces this strategy.
        /// </summary>
        public virtual void Dispose() { }

        #endregion

        #region protected methods

        /// <summary>
        /// The EventHandler helpers pass this strategy as sender. TaskBase re-raises these events
        /// with itself as sender.
        /// </summary>
        protected void RaiseStatisticsChanged(EventArgs args) => StatisticsChanged(this, args);
        protected void RaiseSettingsModified(EventArgs args) => SettingsModified(this, args);
        protected void RaiseProfileDeleted(EventArgs args) => ProfileDeleted(this, args);
        protected void RaiseProfileStateChanged(string profileName,
            ProfileState oldState,
            ProfileState newState) => ProfileStateChanged(profileName, oldState, newState);

        /// <summary>
        /// The BackupTaskState a strategy serves, for example Deleted for DeletedStrategy.
        /// </summary>
        protected abstract BackupTaskState TaskState { get; }

        #endregion
    }
}
