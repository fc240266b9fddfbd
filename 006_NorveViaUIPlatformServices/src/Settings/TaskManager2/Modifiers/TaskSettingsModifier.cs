using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Settings.TaskManager2.ChangeRequest;
using NorveVia.UI.Platform.Services.Settings.TaskManager2.Extensions;

namespace NorveVia.UI.Platform.Services.Settings.TaskManager2.Modifiers;

/// <summary>
/// Applies a change request to the settings of one task session, then reports the outcome with
/// the new settings revision through Completed or Failed.
/// </summary>
public sealed class TaskSettingsModifier<TSettings> : TaskModifierBase, ITaskSettingsModifier
    where TSettings : EkaStruct
{
    public TaskSettingsModifier(
        TaskModifiersHolder? holder,
        ITaskSession taskSession,
        IConfigurationChangeRequest<TSettings> request)
        : base(holder)
    {
        Guard.ArgumentIsNotNull(taskSession);
        Guard.ArgumentIsNotNull(request);

        _taskSession = taskSession;
        Request = request;
    }

    public event Action<TaskSettingsModifier<TSettings>, uint>? Completed;

    public event Action<TaskSettingsModifier<TSettings>, uint>? Failed;

    public IConfigurationChangeRequest<TSettings> Request { get; }

    /// <summary>
    /// The settings are edited in place; settings of another type than the request's are left
    /// unchanged and refused.
    /// </summary>
    public bool UpdateTaskSettings(ref uint settingsLevel, EkaStruct settings)
    {
        Guard.ArgumentIsNotNull(settings);

        Tracer.TraceInformation($"modifier {GetHashCode()}, UpdateTaskSettings(level = {settingsLevel})");

        if (settings is not TSettings typedSettings)
        {
            Tracer.TraceError($"settings {settings.GetType().Name} are not {typeof(TSettings).Name}");
            return false;
        }

        return Request.Apply(typedSettings) != null;
    }

    public bool SettingsUpdateRequestCompleted(int resultCode, uint settingsRevision)
    {
        // Releases the holder on every reply, failures included.
        OnCompleted();

        if (resultCode != 0)
        {
            Tracer.TraceWarning(
                $"modifier {GetHashCode()}, SettingsUpdateRequestCompleted(resultCode = {resultCode}, revision = {settingsRevision})");

            Failed?.Invoke(this, settingsRevision);
            return true;
        }

        Tracer.TraceInformation(
            $"modifier {GetHashCode()}, SettingsUpdateRequestCompleted(revision = {settingsRevision})");

        Completed?.Invoke(this, settingsRevision);
        return true;
    }

    public void SendRequest()
    {
        // Holds this modifier until the reply arrives.
        OnSendingRequest();
        _taskSession.UpdateSettingsAsync(TaskRequestInitiator.User.ToRequestInitiator(), this);
    }

    private readonly ITaskSession _taskSession;
}
