/*
 * Drives a backup task whose profile exists by forwarding every operation to a
 * ProfileBackupHelper. The helper is created for the task's profile name and the base tracer.
 * State, last error, start/stop/pause/resume, settings and statistics all go straight to that
 * helper. Its four events are re-raised through the base class's Raise methods, so listeners
 * subscribe to the strategy rather than the helper. Dispose detaches those handlers before
 * disposing the helper and then the base. DeleteProfile is left empty here.
 */
using System;

using NorveVia.Kis.UI.Backup.Infrastructure.Tracing;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Backup.Models.Tasks.Strategies
{
    /// <summary>
    /// TaskState is Real, the state StrategyFactory maps to this class.
    /// </summary>
    public sealed class RealStrategy : BaseStrategy
    {
        private readonly ProfileBackupHelper _profileHelper;

        public RealStrategy(TaskBase task, Func<string, ComponentTracer, ProfileBackupHelper> profileBackupHelperFactory)
            : base(task)
        {
            // Task and Tracer come from the base constructor, which has already run by this point.
            _profileHelper = profileBackupHelperFactory(Task.ProfileName, Tracer);
            // The helper holds these handlers and so keeps this strategy reachable until Dispose
            // removes them.
            _profileHelper.ProfileStateChanged += OnProfileStateChanged;
            _profileHelper.StatisticsChanged += OnStatisticsChanged;
            _profileHelper.SettingsModified += OnSettingsModified;
            _profileHelper.ProfileDeleted += OnProfileDeleted;
        }

        #region BaseStrategy

        public override void Dispose()
        {
            // Handlers are removed before the helper is disposed, so no event raised during its
            // disposal reaches this strategy.
            _profileHelper.ProfileStateChanged -= OnProfileStateChanged;
            _profileHelper.StatisticsChanged -= OnStatisticsChanged;
            _profileHelper.SettingsModified -= OnSettingsModified;
            _profileHelper.ProfileDeleted -= OnProfileDeleted;
            _profileHelper.Dispose();
            base.Dispose();
        }

        public override ProfileState State => _profileHelper.State;
        /// <summary>
        /// The helper's error value is cast straight to ResultCode without mapping, so both must
        /// share numbering.
        /// </summary>
        public override ResultCode LastError => (ResultCode) _profileHelper.LastError;

        public override void Start() => _profileHelper.Start();
        public override void Stop() => _profileHelper.Stop();
        public override void Pause() => _profileHelper.Pause();
        public override void Resume() => _profileHelper.Resume();
        /// <summary>
        /// Deliberately does nothing for this strategy.
        /// </summary>
        public override void DeleteProfile() { /* Do nothing here */ }
        public override PragueErrorCode ApplySettings(Cfg cfg) => _profileHelper.ApplySettings(cfg);
        public override Cfg GetSettings() => _profileHelper.GetSettings();
        public override BackupStatistics Statistics => _profileHelper.Statistics;
        public override BackupStatistics GetStatistics() => _profileHelper.GetStatistics();
        protected override BackupTaskState TaskState => BackupTaskState.Real;

        #endregion

        #region ProfileHelper handlers

        /// <summary>
        /// Each handler passes the helper's arguments on unchanged; the helper's sender is dropped
        /// in favour of the base's own raising.
        /// </summary>
        private void OnStatisticsChanged(object sender, EventArgs args) => RaiseStatisticsChanged(args);
        private void OnSettingsModified(object sender, EventArgs args) => RaiseSettingsModified(args);
        private void OnProfileDeleted(object sender, EventArgs args) => RaiseProfileDeleted(args);
        private void OnProfileStateChanged(string profileName, ProfileState oldState, ProfileState newState) => RaiseProfileStateChanged(profileName, oldState, newState);

        #endregion
    }
}
