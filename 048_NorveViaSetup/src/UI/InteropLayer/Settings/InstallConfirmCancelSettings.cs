/*
 * Carries five independent flags, laid out in order as 4-byte BOOLs, through IBackendHost's Get
 * and SetInstallConfirmCancelSettings, and the struct lets any combination of them be set.
 */
using System.Runtime.InteropServices;

namespace NorveVia.Setup.UI.InteropLayer.Settings
{
    [ComVisible(true)]
    [StructLayout(LayoutKind.Sequential)]
    public struct InstallConfirmCancelSettings
    {
        public bool IsInstallTooLong;
        public bool IsWillInstallLater;
        public bool IsWrongTypeOrLoc;
        public bool IsRunnedByMistake;
        public bool IsUserChangedHisMind;
    }
}
