using System;

namespace NorveVia.Platform.NativeInterop.Enums;

/// <summary>
/// Feature bits of the system watcher service settings' FeaturesMask. The members are the ones the
/// settings code reads; each takes the next free bit (the native values are not here).
/// </summary>
[Flags]
public enum SystemWatcherFeaturesMask : uint
{
    SWFEAT_AUTOPROCTECT_MASK = 1,
    SWFEAT_HINTERCEPT_MASK = 2,
    HeuristicOnlyAsWarning = 4,
    DropperOnlyAsWarning = 8,
    HeuristicDropWithoutPremiumRequest = 16
}
