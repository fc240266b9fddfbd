/*
 * Bits that can be combined with |. DontApplyToAll is zero, and None is a separate bit (2) rather
 * than an empty value.
 */
using System;
namespace NorveVia.Platform.NativeInterop.Enums.TaskManager;

[Flags]
public enum ApplyToAll
{
    DontApplyToAll           = 0,
    ApplyToAll               = 1,
    None                     = 2, // Show user event with no actions

    /// <summary>
    /// The three session bits, 4, 8 and 16, can be set alongside ApplyToAll.
    /// </summary>
    Session                  = 4,
    UseSession               = 8,
    SessionOnly              = 16,
}
