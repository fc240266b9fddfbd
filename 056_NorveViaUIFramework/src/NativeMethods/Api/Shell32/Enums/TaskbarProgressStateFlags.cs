using System;

namespace NorveVia.UI.Framework.NativeMethods.Api.Shell32.Enums;

/// <summary>
/// TBPFLAG: the state of a taskbar button's progress bar.
/// </summary>
[Flags]
public enum TaskbarProgressStateFlags
{
    NoProgress = 0,
    Normal = 0x2,
}
