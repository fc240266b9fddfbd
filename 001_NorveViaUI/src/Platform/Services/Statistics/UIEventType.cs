namespace NorveVia.UI.Platform.Services.Statistics
{
    /// <summary>
    /// Values count up from Click = 10: ContentRendered is 18, PageNavigation is 21, and StartJit
    /// is 22.
    /// </summary>
    public enum UIEventType : uint
    {
        Click = 10,
        DataContextChaned,
        GotFocus,
        Initialized,
        LayoutUpdated,
        Loaded,
        LostFocus,
        Unloaded,
        ContentRendered,

        StartStage,
        FinishStage,
        PageNavigation,
        StartJit,
        /// <summary>
        /// StopJit is set explicitly to 24, so 23 is unused. StartStep then continues from 29,
        /// giving 30.
        /// </summary>
        StopJit = 24,
        StartAssembliesWarmup = 28,
        FinishAssembliesWarmup = 29,

        StartStep,
        FinishStep,
        PageBackNavigation,
        /// <summary>
        /// Explicit 34 skips 33, which follows PageBackNavigation at 32.
        /// </summary>
        ModuleForPrefetchLater = 34, //Initialization of module for prefetch later
        RegisteredModuleForPrefetchNotFound = 35,
        HeapsForPrefetchLater = 36, //Save address of process heaps for prefetch later

        /// <summary>
        /// Set apart at 100, so values added to the earlier groups do not reach it.
        /// </summary>
        ViewReadyToUse = 100,

        // Application lifecycle events that UIEtwPublisher always traces; they follow at 101.
        ApplicationStarted,
        ApplicationActivated,
        ApplicationFinished,
    }
}
