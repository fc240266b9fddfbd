/*
 * Converts registry paths between the stored form, a path plus a Recursive flag, and the display
 * form, which marks recursion with a trailing \** segment. AddRecursiveTagIfNeed builds the
 * display text from a RegistryMonitoringObject, while HasRecursiveTag and CutRecursiveTagIfNeed
 * detect and strip that marker when text goes back to the stored form.
 */
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.SystemIntegrityMonitor.RegistryMonitoringObjects
{
    public static class RecursivePath
    {
        private const string RecursiveTag = "\\**";
        private const string RecursiveTagSuffix = "**";

        public static bool HasRecursiveTag(string path)
        {
            return path.EndsWith(RecursiveTag);
        }

        public static string CutRecursiveTagIfNeed(string path)
        {
            if (HasRecursiveTag(path))
            {
                // Only the two asterisks are removed, so the separator stays: "HKLM\Software\**"
                // becomes "HKLM\Software\".
                path = path.Substring(0, path.Length - RecursiveTagSuffix.Length);
            }

            return path;
        }

        public static string AddRecursiveTagIfNeed(RegistryMonitoringObject registryMonitoringObject)
        {
            string path = registryMonitoringObject?.Path ?? string.Empty;

            if (registryMonitoringObject?.Recursive == true)
            {
                // A path that already ends in a separator only gets the asterisks, so
                // "HKLM\Software\" and "HKLM\Software" both become "HKLM\Software\**".
                if (path.EndsWith('\\'))
                {
                    path += RecursiveTagSuffix;
                }
                else
                {
                    path += RecursiveTag;
                }
            }

            return path;
        }
    }
}
