/*
 * Lists the outcome codes a report entry can carry. Each one is pinned to an explicit integer, so
 * members are grouped by topic rather than by number, and reordering lines changes nothing. The
 * number, not the position, is what a cast int maps to.
 */
namespace NorveVia.UI.Platform.Services.Reports
{

/// <summary>
/// Values are not contiguous: 3 is unused and 17, 18 and 19 appear away from their numeric
/// neighbours. Code must not assume Verdict forms a dense range or walk it by incrementing.
/// </summary>
public enum Verdict
{
    Unknown = 0,
    Clean = 1,
    Detected = 2,

    // Files
    Suspicion = 4,
    Archived = 5,
    Packed = 6,
    Encrypted = 7,
    Corrupted = 8,
    PasswordProtected = 19,
    ProcessingError = 18,

    CantChangeAttr = 20,

    Allowed = 34,
    Denied = 33,
    Rejected = 40,
    NotProcessed = 17,
    NotProcessedNoMemory = 21,

    AddedToExclude = 30,

    Terminated = 38,	    // For detected processes only
    TerminateFailed = 39,	// For detected processes only

    // Disinfect
    Disinfected = 9,
    DisinfectedOnReboot = 25,
    DisinfectOnRebootFailed = 26,
    NotDisinfected = 10,
    Cured = 28,

    // Delete
    Deleted = 11,
    DeletedOnReboot = 23,
    DeleteOnRebootFailed = 24,
    NotDeleted = 12,

    Overwrited = 27,

    // Quarantine
    Quarantined = 15,
    QuarantinedOnReboot = 31,
    NotQuarantined = 16,
    Restored = 32,

    Renamed = 35,
    NotRenamed = 37,

    // TI - rollback
    Rollbacked = 43,
    RollbackFailed = 44,

    // TI - repair
    Repaired = 45,
    RepairFailed = 46,

    // Backup
    Backuped = 13,
    BackupFailed = 14,

    // Result for disabled and enabled operations
    Disabled = 47,
    Connected = 48,

    RestoreFailed = 51,

    Copied = 49,
    NotCopied = 50,

    SslEstablished = 60,
    SslNotEstablished = 61,
    SslTryToDecode = 62,

    Created = 63,

    Protection = 80,

    /// <summary>
    /// The task codes start at 241, leaving 81 to 240 unnamed. The later families begin at 512,
    /// 768, 1024 and 1280, each a multiple of 256.
    /// </summary>
    TaskStarted					= 241,
    TaskStopped					= 242,
    TaskFailed					= 243,
    TaskCompleted				= 244,

    UpdaterError					= 257,

    UpdateBase				= 258,


    UpdaterSourceSelected		= 358,
    UpdaterAdminKitSourceSelected	= 359,
    UpdaterProxyServerSelected		= 360,
    UpdaterDownloadFileStarted		= 361,
    UpdaterFileDownloaded		= 362,
    UpdaterNewFileInstalled		= 363,

    UpdaterFileUpdated			= 365,
    UpdaterFileRolledBack		= 366,
    UpdaterStartInstallFilesForUpdate =370,
    UpdaterStartInstallFilesForRetranslation=371,
    UpdaterStartCopyFilesForRollback =372,
    UpdaterDnsNameResolved = 374,
    UpdaterComponentIsNotUpdated = 375,
    UpdaterGeneratingFileListToDownload = 376,
    UpdaterComponentIsNotRetranslated = 377,
    UpdaterConnectingToHost = 378,

    UrlFltSwitchProfile = 512,
    UrlFltHeuristicStatus = 513,

    AntispamNotSpam = 768,
    AntispamProbableSpam = 769,
    AntispamSpam = 770,
    AntispamManuallyBanned = 771,
    AntispamManuallyUnbanned = 772,

    RollbackProcessTerminated = 1024,
    RollbackFileDeleted = 1025,
    RollbackFileRenamed = 1026,
    RollbackFileRestored = 1027,
    RollbackRegvalueDeleted = 1028,
    RollbackRegvalueRestored = 1029,
    RollbackDone = 1030,

    BackupBackuped = 1056,
    BackupRestored = 1057,
    NotBackuped = 1058,
    CreatedFolder = 1059,
    PathSkipped = 1060,

    /// <summary>
    /// Only the two bounds of 1280 to 1791 are named. An int inside that range, such as 1300, still
    /// casts to Verdict, but Enum.IsDefined returns false and ToString yields the bare number.
    /// </summary>
    ProtectionExtendedFirst = 1280,
    ProtectionExtendedLast = 1791
};

} // NorveVia.UI.Platform.Services.Reports
