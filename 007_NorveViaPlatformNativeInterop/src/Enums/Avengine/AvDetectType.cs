namespace NorveVia.Platform.NativeInterop.Enums.Avengine;

/// <summary>
/// Type of a detect as the anti-virus engine reports it (the uint m_detectType of DetectObjectInfo,
/// VerdictInfo.Type of the sandbox reports). The callers only carry and localize the value by name
/// and name no member.
/// </summary>
public enum AvDetectType : uint
{
}
