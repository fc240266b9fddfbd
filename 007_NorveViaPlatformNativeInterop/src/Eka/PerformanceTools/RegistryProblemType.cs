/*
 * Registry problem categories stored as 32-bit unsigned values. Unknown is zero, and the named
 * categories run from 1 to 11.
 */
namespace NorveVia.Platform.NativeInterop.Eka.PerformanceTools
{
    public enum RegistryProblemType : uint
    {
        Unknown = 0,
        SharedDlls = 1,
        SystemDrivers = 2,
        RecentDocuments = 3,
        StartupFiles = 4,
        WindowsFonts = 5,
        WindowsHelpFiles = 6,
        WindowsSounds = 7,
        ActiveX = 8,
        ApplicationInfo = 9,
        ApplicationPaths = 10,
        ApplicationSettings = 11,
    }
}
