/*
 * Maps a startup item descriptor to its startup application info; implementers decide how that
 * info is obtained.
 */
using NorveVia.Platform.NativeInterop.Eka.PerformanceTools;

namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.SpeedUpComputerLaunch
{
    public interface IStartupApplicationInfoSource
    {
        StartupApplicationInfo GetStartupApplicationInfo(StartupItemDescriptor startupItemDescriptor);             
    }
}
