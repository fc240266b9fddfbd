/*
 * uint-backed UI event types with explicit values, so adding a member never shifts the others.
 * Zero is not a member, so an unset field holds an unnamed value. The unassigned numbers are 23,
 * 25 to 27, 33, and 37 to 99, with ViewReadyToUse at 100.
 */
namespace NorveVia.UI.Platform.Services.Statistics
{
    /// <remarks>Must be the same as in Module +CommonNativeInterop/Eka/ProtectionStatistics/UISeEvent.cs</remarks>
    /// <remarks>Must be the same as in Module OcUi/Common/Native/NorveVia.OcUi.Common.Native/AgentProxy/Statistics/UIEventType.cs</remarks>
    public enum UIEventType : uint
    {
        Click = 10,
        DataContextChaned = 11,
        GotFocus = 12,
        Initialized = 13,
        LayoutUpdated = 14,
        Loaded = 15,
        LostFocus = 16,
        Unloaded = 17,

        ContentRendered = 18,
        StartStage = 19,
        FinishStage = 20,
        PageNavigation = 21,

        StartJit = 22,
        StopJit = 24,

        StartAssembliesWarmup = 28,
        FinishAssembliesWarmup = 29,

        StartStep = 30,
        FinishStep = 31,

        PageBackNavigation = 32,

        ModuleForPrefetchLater = 34,
        RegisteredModuleForPrefetchNotFound = 35,
        HeapsForPrefetchLater = 36,

        ViewReadyToUse = 100
    }
}
