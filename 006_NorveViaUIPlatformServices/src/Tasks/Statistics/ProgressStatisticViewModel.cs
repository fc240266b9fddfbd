/*
 * Copies a native progress pair into read-only int properties for UI binding; the values are taken
 * once and never refreshed.
 */
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.Task;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.UI.Platform.Services.Tasks.Statistics
{
    public sealed class ProgressStatisticViewModel : BaseViewModel
    {
        public ProgressStatisticViewModel(ProgressStatistics nativeStruct)
        {
            Current = (int)nativeStruct.Current;
            Total = (int)nativeStruct.Total;
        }

        public int Current { get; }
        public int Total { get; }
    }
}
