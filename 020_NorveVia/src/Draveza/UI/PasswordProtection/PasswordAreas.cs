/*
 * Implicitly numbered from StopProtection as 0 to ExportSettings as 12, so inserting a member
 * renumbers those after it.
 */
using GalaSoft.MvvmLight;

namespace NorveVia.Kis.UI.PasswordProtection
{
    public enum PasswordAreas
    {
        StopProtection,
        StopControl,
        ExitPolicy,
        RemoveLicense,
        Uninstall,
        StartFDERecovery,
        OpenReports,
        RestoreFromBackup,
        ManageBackup,
        ManageParentControl,
        ExitApplication,
        SaveSettings,
        ExportSettings
    }
}
