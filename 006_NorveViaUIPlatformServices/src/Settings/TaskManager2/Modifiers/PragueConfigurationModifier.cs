/*
 * Carries one change request for a task configuration through the profile's ad hoc structure path.
 * SendRequest registers the modifier with the holder and passes itself to the task profile as the
 * callback object. UpdateTaskConfiguration_PragueAdHoc lets the request rewrite the structure it
 * is handed. ConfigurationUpdateRequestCompleted releases the modifier from the holder and reports
 * the outcome through Completed or Failed.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.Platform.NativeInterop.Eka.Common;
using NorveVia.Platform.NativeInterop.Enums.ApplicationInfrastructure;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Eka.AppCore.TaskManager.V2;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Settings.TaskManager2.ChangeRequest;
using NorveVia.UI.Platform.Services.Settings.TaskManager2.Extensions;

namespace NorveVia.UI.Platform.Services.Settings.TaskManager2.Modifiers;

public sealed class PragueConfigurationModifier : TaskModifierBase, ITaskConfigurationModifierPragueAdHoc
{
    /// <summary>
    /// The three services are checked, but the holder goes to the base unchecked, where a null
    /// holder just turns holding and freeing into no-ops.
    /// </summary>
    public PragueConfigurationModifier(
        TaskModifiersHolder holder,
        IPragueStructureConverter pragueStructureConverter,
        ITaskProfile taskProfile,
        IConfigurationChangeRequest<Cfg> request,
        TaskConfigurationOptions options)
        : base(holder)
    {
        Guard.ArgumentIsNotNull(pragueStructureConverter);
        Guard.ArgumentIsNotNull(taskProfile);
        Guard.ArgumentIsNotNull(request);

        _converter = pragueStructureConverter;
        _taskProfile = taskProfile;

        Request = request;
        Options = options;
    }

    /// <summary>
    /// Raised only when the result code is 0, with the revision reported by the completion call.
    /// </summary>
    public event Action<PragueConfigurationModifier, uint>? Completed;

    /// <summary>
    /// Raised for any non-zero result; it carries the revision, not the result code, so handlers
    /// cannot see which error occurred.
    /// </summary>
    public event Action<PragueConfigurationModifier, uint>? Failed;

    public IConfigurationChangeRequest<Cfg> Request { get; }

    public TaskConfigurationOptions Options { get; }

    public bool UpdateTaskConfiguration_PragueAdHoc(ref PragueStructureWrapper configuration)
    {
        Guard.ArgumentIsNotNull(configuration);

        Tracer.TraceInformation($"modifier {GetHashCode()}, UpdateTaskConfiguration_PragueAdHoc()");

        // Round trip: the structure is converted to Cfg, the request edits that, and the edited
        // Cfg is converted back and written through the ref. The method always reports true.
        var cfg = _converter.Convert(configuration);
        cfg = Request.Apply(cfg);
        configuration = _converter.Convert(cfg);

        return true;
    }

    public bool ConfigurationUpdateRequestCompleted(int result, uint newRevision)
    {
        // Freeing comes before the events, so handlers already see the modifier released from the
        // holder.
        OnCompleted();

        Tracer.TraceInformation(
            $"modifier {GetHashCode()}, ConfigurationUpdateRequestCompleted(result = {result}, revision = {newRevision})");

        // For example, a result of 0 raises Completed, while -1 or 5 raises Failed.
        if (result == 0)
        {
            Completed?.Invoke(this, newRevision);
        }
        else
        {
            Failed?.Invoke(this, newRevision);
        }

        return true;
    }

    public void SendRequest()
    {
        // Holding must happen before the asynchronous call, so the holder already owns the
        // modifier when the completion callback frees it.
        OnSendingRequest();
        _taskProfile.UpdateConfigurationAsync_PragueAdHoc(
            TaskRequestInitiator.User.ToRequestInitiator(),
            (uint)Options,
            this);
    }

    private readonly ITaskProfile _taskProfile;
    private readonly IPragueStructureConverter _converter;
}
