/*
 * Five independent boolean flags, one per cancel reason. Any combination may be set together.
 */
namespace NorveVia.Setup.UI.Settings
{
    public class InstallConfirmCancelSettings
    {
        public bool IsInstallTooLong { get; set; }
        public bool IsWillInstallLater { get; set; }
        public bool IsWrongTypeOrLoc { get; set; }
        public bool IsRunnedByMistake { get; set; }
        public bool IsUserChangedHisMind { get; set; }
    }
}
