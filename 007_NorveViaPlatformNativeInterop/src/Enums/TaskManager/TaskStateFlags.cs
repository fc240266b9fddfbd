namespace NorveVia.Platform.NativeInterop.Enums.TaskManager;

/// <summary>
/// Bits 20 to 23 set in TaskState and TaskRequestState values.
/// </summary>
public enum TaskStateFlags : uint
{
    Active          = 1 << 20,
    Operational     = 1 << 21,
    Malfunction     = 1 << 22,
    ForceSc         = 1 << 23,
}
