using System;

namespace NorveVia.Platform.NativeInterop.Enums.Avengine;

/// <summary>
/// Danger level of a detected object, read from the uint/byte DetectDanger fields of the
/// interop records. The members are the ones the callers use; the code gives no numbers, so the
/// values are inferred: distinct single bits (callers test them with HasFlag and switch on them),
/// Unknown is 0. DetectDangerHigh and LOW are the other spellings some callers use.
/// </summary>
[Flags]
public enum DetectDanger : uint
{
    Unknown = 0,
    High = 0x1,
    Medium = 0x2,
    Low = 0x4,
    Informational = 0x8,
    Suspicious = 0x10,
    Infected = 0x20,
    Probable = 0x40,
    Critical = 0x80,
    Interesting = 0x100,

    DetectDangerHigh = High,
    LOW = Low
}
