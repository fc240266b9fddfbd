/*
 * Holds one public, writable static string naming a navigation target.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Kis.NotificationCenter
{
    public class KisUiNavigationTargets
    {
        public static string InstallZalsalio;
    }
}
