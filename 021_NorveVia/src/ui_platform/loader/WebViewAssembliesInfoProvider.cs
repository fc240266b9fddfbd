/*
 * Maps a WebView2 assembly name and version to a relative path under one of two version-specific
 * subfolders, letting a loader choose between two bundled builds of the library; any other version
 * yields an empty string.
 */
using System;
using System.IO;

namespace ui_platform.loader
{
    public sealed class WebViewAssembliesInfoProvider
    {
        private static Version _webView2NewLibVersion = new Version(1, 0, 3240, 44);
        private static Version _webView2OldLibVersion = new Version(1, 0, 1518, 46);

        public static string WebView2NewLibVersionSubfolder = "WebView2Win10";
        public static string WebView2OldLibVersionSubfolder = "WebView2Win7";

        public static string GetWebView2AssemblySubPathByNameAndVersion(string assemblyName, Version assemblyVersion)
        {
            string assemblySubPath = "";

            // Version equality compares all four components, so 1.0.3240.44 matches but 1.0.3240.0
            // does not.
            if (assemblyVersion == _webView2NewLibVersion)
            {
                assemblySubPath = Path.Combine(WebView2NewLibVersionSubfolder, assemblyName);
            }

            if (assemblyVersion == _webView2OldLibVersion)
            {
                assemblySubPath = Path.Combine(WebView2OldLibVersionSubfolder, assemblyName);
            }

            return assemblySubPath;
        }
    }
}
