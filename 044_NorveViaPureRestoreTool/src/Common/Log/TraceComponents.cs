/*
 * Defines the component names handed to ComponentTracer.Get to label trace output;
 * RegionManagerExtensions, for example, traces under the Regions name.
 */
namespace NorveVia.Pure.RestoreTool.Common.Log
{
    public static class TraceComponents
    {
        public static string Backup = "Backup";
        public static string Restore = "Restore";
        public static string PathBrowserDialog = "PathBrowserDialog";
        public static string Common = "Common";
        public static string Regions = "Regions";
        public static string FileSystemSecurity = "FileSystemSecurity";
        public static string Encryption = "Encryption";
    }
}
