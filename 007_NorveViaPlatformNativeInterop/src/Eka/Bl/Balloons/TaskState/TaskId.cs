// Moved out of Balloons/ApplicationControl/evvivo.platform.nativeinterop.cs (left out) for TaskStateChangedBalloon.cs.
namespace NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.TaskState
{
    /// <summary>
    /// The numbers name tasks across the native boundary, so they must not be reordered.
    /// </summary>
    public enum TaskId : uint { FileAntivirus = 0, HIPS = 1, MailAntivirus = 2, Http = 3, SW2 = 4, IDS = 5, AntiSpam = 6, Firewall = 7, TrafficMonitor = 8, AntiBanner = 9, ParentalControl = 10, SelfProtection = 11, Scan = 12, Backup = 13, Restore = 14, Updater = 15, Protection = 16 }
}
