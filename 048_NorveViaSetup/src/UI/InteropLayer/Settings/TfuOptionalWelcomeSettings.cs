/*
 * Single-flag struct with sequential layout, exchanged via IBackendHost's Get and
 * SetTfuOptionalWelcomeSettings.
 */
using System.Runtime.InteropServices;

namespace NorveVia.Setup.UI.InteropLayer.Settings
{
    [ComVisible(true)]
    [StructLayout(LayoutKind.Sequential)]
    public struct TfuOptionalWelcomeSettings
    {
        public bool InstallInBackground;
    }
}
