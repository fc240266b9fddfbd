// Moved out of ApplicationControl/evvivo.platform.nativeinterop.cs (left out: most of its types need
// wrappers that are missing) so that the balloon wrappers of PublicTypes.cs, which read these, build.
namespace NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.SystemWatcher
{
    public enum MalwareProcessedResult : uint { StartDenied = 0, TerminateFailed = 1, Deleted = 2 }
    public enum RollbackAction : uint { FileDeleted = 0, FileRenamed = 1, FileRestored = 2, RegValueDeleted = 3, RegValueRestored = 4, RollbackDone = 5 }
}
namespace NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.WebAntivirus
{
    public enum Result : uint { Allowed = 0, Blocked = 1, Detected = 2, Missed = 3 }
    public enum SslConnectionBlockedDescription : uint { ConnectionBlocked = 0, CannotConnect = 1 }
}
