/*
 * Wraps the native application settings and turns their task-control and warning entries into
 * plain booleans for the updater. The constructor rejects null settings, stores them, then logs
 * every flag once. Each property reads the stored settings again on every access, so the values
 * are not cached.
 */
namespace NorveVia.Kes.UI.Updater.Services;

using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

public sealed class ApplicationSettingsFacade
{
    public ApplicationSettingsFacade(Settings nativeApplicationSettings)
    {
        Guard.ArgumentIsNotNull(nativeApplicationSettings, null, nameof(nativeApplicationSettings));

        this._applicationSettings = nativeApplicationSettings;
        // This must come after the assignment, because each property reads _applicationSettings
        // and would fail while it is still null.
        Tracer.TraceInformation($"ApplicationSettings is: AllowLocalTasks = {this.IsAllowLocalTasks}, AllowGroupTasksDisplay = {this.IsAllowGroupTasksDisplay}, AllowGroupTasksControl = {this.IsAllowGroupTasksControl}, ShowBasesWarnings = {this.ShowBasesWarnings}");
    }

    public bool IsAllowLocalTasks
    {
        get
        {
            // Local tasks are restricted only when the setting is mandatory; a non-mandatory false
            // still gives true.
            if (this._applicationSettings.TaskControl.AllowLocalTasks.Mandatory)
                return this._applicationSettings.TaskControl.AllowLocalTasks.Value;
            return true;
        }
    }

    public bool IsAllowGroupTasksDisplay => this._applicationSettings.TaskControl.AllowGroupTasksDisplay.Value;

    public bool IsAllowGroupTasksControl => this._applicationSettings.TaskControl.AllowGroupTasksControl.Value;

    /// <summary>
    /// For example, Mandatory=true with Value=true gives true, while Mandatory=false gives false
    /// whatever Value holds.
    /// </summary>
    public bool IsOnlyManualScheduleAllowed => this._applicationSettings.TaskControl.AllowLocalTasks.Mandatory && this._applicationSettings.TaskControl.AllowLocalTasks.Value;

    public bool ShowBasesWarnings => this._applicationSettings.Warnings.BasesProblems.Value;

    private readonly Settings _applicationSettings;

    private static readonly ComponentTracer Tracer = ComponentTracer.Get("Updater");
}
