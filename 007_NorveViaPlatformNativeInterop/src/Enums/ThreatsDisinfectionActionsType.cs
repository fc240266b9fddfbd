using System;

namespace NorveVia.Platform.NativeInterop.Enums;

/// <summary>
/// The disinfection actions a threat-protection record allows, as flags; the members are those the
/// settings screens test and set (no file gives a value: the next free bits).
/// </summary>
[Flags]
public enum ThreatsDisinfectionActionsType : uint
{
    KL_EASP_AB_DELETE_ALLOWED = 1,
    EASP_AB_DELETE_CONTAINERS_ALLOWED = 2,
}
