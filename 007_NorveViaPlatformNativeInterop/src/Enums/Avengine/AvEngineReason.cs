namespace NorveVia.Platform.NativeInterop.Enums.Avengine;

/// <summary>
/// Why the anti-virus engine could not cure an object (the uint NonCuredReason of
/// InfectedObjectInfo). The member is the one the callers name: no reason, the zero value.
/// </summary>
public enum AvEngineReason : uint
{
    AVENGINE_CORRUPTED_OBJECT_REASON_NOREASON
}
