/*
 * Declares the control surface of one backup task profile: start, stop, pause and resume, plus
 * settings read and applied as Cfg. It also exposes statistics, profile state and last error, with
 * events for state, statistics, settings and deletion. Because it extends IDisposable, its owner
 * disposes it.
 */
using System;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Structs;

namespace NorveVia.Kis.UI.Backup.Models.Tasks.Strategies
{
    public interface ITaskStrategy : IDisposable
    {
        void Start();
        void Stop();
        void Pause();
        void Resume();
        void DeleteProfile();
        PragueErrorCode ApplySettings(Cfg cfg);
        Cfg GetSettings();
        BackupStatistics GetStatistics();
        BackupStatistics Statistics { get; }
        ProfileState State { get; }
        ResultCode LastError { get; }

        event Action<string, ProfileState, ProfileState> ProfileStateChanged;
        event EventHandler StatisticsChanged;
        event EventHandler SettingsModified;
        event EventHandler ProfileDeleted;
    }
}
