/*
 * Carries one change request for a task configuration through the profile's typed update path.
 * SendRequest registers the modifier with the holder and hands itself to the task profile. In
 * UpdateTaskConfiguration the request edits the configuration, and the result is remembered.
 * ConfigurationUpdateRequestCompleted frees the modifier and raises Completed with that remembered
 * configuration, or raises Failed.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.Platform.NativeInterop.Eka.Common;
using NorveVia.Platform.NativeInterop.Enums.ApplicationInfrastructure;
using NorveVia.UI.Framework.Eka.AppCore.TaskManager.V2;
using NorveVia.UI.Framework.Eka.AppCore.TaskManager.V2.Interceptors;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Settings.TaskManager2.ChangeRequest;
using NorveVia.UI.Platform.Services.Settings.TaskManager2.Extensions;

namespace NorveVia.UI.Platform.Services.Settings.TaskManager2.Modifiers;

public sealed class TaskConfigurationModifier : TaskModifierBase, ITaskConfigurationModifier
{
    /// <summary>
    /// Both events start with empty handlers, so they can be raised without a null check.
    /// </summary>
    public event Action<TaskConfigurationModifier, TaskConfiguration, uint> Completed = (TaskConfigurationModifier sender, TaskConfiguration cfg, uint revision) => { };

    public event Action<TaskConfigurationModifier, int> Failed = (TaskConfigurationModifier sender, int resultCode) => { };

    public TaskConfigurationModifier(
        TaskModifiersHolder holder,
        ITaskProfile taskProfile,
        IConfigurationChangeRequest<TaskConfiguration> request,
        TaskConfigurationOptions options)
        : base(holder)
    {
        Guard.ArgumentIsNotNull(taskProfile);
        Guard.ArgumentIsNotNull(request);

        _taskProfile = taskProfile;
        TaskConfigurationOptions = options;
        Request = request;
    }

    /// <summary>
    /// Only the constructor assigns this, so it stays the request given at construction.
    /// </summary>
    public IConfigurationChangeRequest<TaskConfiguration> Request { get; private set; }

    public TaskConfigurationOptions TaskConfigurationOptions { get; }

    public bool ConfigurationUpdateRequestCompleted(int resultCode, uint configurationRevision)
    {
        OnCompleted();

        // This fails even on success codes when no edited configuration was stored. For example,
        // resultCode 0 after UpdateTaskConfiguration returned false or was never called raises
        // Failed(this, 0).
        if (resultCode != 0 || _taskConfiguration == null)
        {
            Tracer.TraceWarning(
                $"modifier {GetHashCode()}, ConfigurationUpdateRequestCompleted(resultCode = {resultCode}, revision = {configurationRevision})");

            Failed(this, resultCode);
            return true;
        }

        Tracer.TraceInformation(
            $"modifier {GetHashCode()}, ConfigurationUpdateRequestCompleted(revision = {configurationRevision})");

        Completed(this, _taskConfiguration, configurationRevision);
        return true;
    }

    /// <summary>
    /// The options argument is only written to the trace; what the edit does depends only on
    /// Request.
    /// </summary>
    public bool UpdateTaskConfiguration(uint options, ref TaskConfiguration configuration)
    {
        Guard.ArgumentIsNotNull(configuration);

        Tracer.TraceInformation($"modifier {GetHashCode()}, UpdateTaskConfiguration(options = {options})");

        // The Apply result is written through the ref before it is checked, so on null the
        // caller's variable also becomes null. _taskConfiguration keeps its earlier value, and the
        // method returns false.
        configuration = Request.Apply(configuration);
        if (configuration == null)
        {
            Tracer.TraceError("Request.Apply returned null");
            return false;
        }

        // The configuration is kept so the completion callback can hand it to Completed.
        _taskConfiguration = configuration;
        return true;
    }

    public void SendRequest()
    {
        // The modifier is held before the call to UpdateConfigurationAsync, so the holder owns it
        // before any completion frees it.
        OnSendingRequest();
        _taskProfile.UpdateConfigurationAsync(
            TaskRequestInitiator.User.ToRequestInitiator(),
            (uint)TaskConfigurationOptions,
            this);
    }

    private readonly ITaskProfile _taskProfile;
    /// <summary>
    /// Set only by a successful UpdateTaskConfiguration, and read by the completion callback.
    /// </summary>
    private TaskConfiguration? _taskConfiguration;
}
