using System;

namespace NorveVia.Platform.NativeInterop.Enums.Avengine;

/// <summary>
/// Source flags of a detect, read from the uint DetectFlags field of DetectObjectInfo (m_detectFlags).
/// The callers only carry the value through (ResultSourceFlags of the reports) and name no member;
/// None, the no-flags zero value, lets the reports' reader map the column (it refuses an enum with no member).
/// </summary>
[Flags]
public enum DetectFlags : uint
{
    None = 0,
}
