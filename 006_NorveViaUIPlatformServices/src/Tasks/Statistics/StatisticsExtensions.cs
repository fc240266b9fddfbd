/*
 * Lets a native ProgressStatistics be turned into its view model by calling value.ToViewModel().
 */
namespace NorveVia.UI.Platform.Services.Tasks.Statistics
{
    using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.Task;

    public static class StatisticsExtensions
    {
        public static ProgressStatisticViewModel ToViewModel(this ProgressStatistics nativeValue) =>
            new ProgressStatisticViewModel(nativeValue);
    }
}
