using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;

namespace NorveVia.UI.Platform.Services.Tasks.Updater;

/// <summary>
/// Why the updater task stopped: its result code, the task manager's stop reason and the type of
/// the request's initiator.
/// </summary>
public sealed class StopInfo
{
    public StopInfo(ResultCode resultCode, TaskStateReason reason, uint initiatorType)
    {
        ResultCode = resultCode;
        Reason = reason;
        InitiatorType = initiatorType;
    }

    public ResultCode ResultCode { get; }

    public TaskStateReason Reason { get; }

    public uint InitiatorType { get; }

    public override string ToString() => $"ResultCode={ResultCode}; Reason={Reason}; InitiatorType={InitiatorType}";
}
