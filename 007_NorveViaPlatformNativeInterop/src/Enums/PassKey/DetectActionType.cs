/*
 * Marked Flags, but Request is zero, so HasFlag(Request) always returns true.
 */
using System;
namespace NorveVia.Platform.NativeInterop.Enums.PassKey;

[Flags]
public enum DetectActionType : uint
{
    Request = 0,
    Login = 1,
}
