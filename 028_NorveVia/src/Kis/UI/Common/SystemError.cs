/*
 * Numbers system service error codes explicitly and contiguously from Ok at 0 to NetworkError at
 * 71, so each name maps to one fixed integer.
 */
namespace NorveVia.Kis.UI.Common;

/// <summary>
/// System service error codes.
/// </summary>
public enum SystemError
{
    Ok = 0,
    UndefinedError = 1,
    NotEnougthMemory = 2,
    NotSupported = 3,
    NotImplemeneted = 4,
    AccessDenied = 5,
    ObjectNotFound = 6,
    ObjectIsLocked = 7,
    OperationCanceled = 8,
    DeviceError = 9,
    InvalidSignature = 10,
    InvalidVersion = 11,
    WriteProtection = 12,
    LicenseIsMissing = 13,
    OutOfSpace = 14,
    DeviceIsNotReady = 15,
    Prohibited = 16,
    InvalidFormat = 17,
    NotEnougthRights = 18,
    InitializationError = 19,
    IncorrectObjectState = 20, 
    ObjectIsPasswordProtected = 21,
    ReadError = 22,
    WriteError = 23,
    InvalidObject = 24,
    /// <summary>
    /// ObjectAlreadyExists (25) and AlreadyExists (49) are distinct values, so a comparison against
    /// one never matches the other.
    /// </summary>
    ObjectAlreadyExists = 25,
    ObjectIsInUseByAnotherApplication = 26,
    DatabasesAreCorrupted = 27,
    InvalidModule = 28,
    ModuleWasNotAuthenticated = 29,
    ModuleNotFound = 30,
    ComponentCannotBeLoaded = 31,
    TimedOut = 32,
    ComponentsInteractionError = 33,
    /// <summary>
    /// InvalidDigitalSignature (34) is a separate code from InvalidSignature (10); code handling
    /// signature errors sees them as two values.
    /// </summary>
    InvalidDigitalSignature = 34,
    NotDigitallySigned = 35,
    TheTaskWasStopped = 36,
    TaskCannotBeStartedInSafeMode = 37,
    TaskDisabled = 38,
    IncorrectUserNameOrPassword = 39,
    TaskLaunchNotPossible = 40,
    DriverNotFound = 41,
    ErrorLoadingDatabase = 42,
    SystemTimeNotSyncronized = 43,
    UnknownPlatformError = 44,
    InvalidHandle = 45,
    /// <summary>
    /// FileNotFound (46) differs from ObjectNotFound (6) and ModuleNotFound (30); each not-found
    /// case has its own number.
    /// </summary>
    FileNotFound = 46,
    PathNotFound = 47,
    SharingViolation = 48,
    AlreadyExists = 49,
    WaitAbandoned = 50,
    SymbolNotFound = 51,
    SxsIncorrect = 52,
    InvalidPathName = 53,
    CanNotOpenAnonymous = 54,
    GamingMode = 55,
    Postponed = 56,
    Disabled = 57,
    InProgress = 58,
    InHybernation = 59,
    InStandby = 60,
    UsingMeteredConnetion = 61,
    UsingBatterySavingMode = 62,
    UsingStationLockedMode = 63,
    DaldarioIsNotDefaultAntivirus = 64,
    ProfileStartNotAllowedByLicense = 65,
    KsvlaNoBases = 66,
    KsvlaServiceDisconnected = 67,
    KsvlaNoConnectionToServerWarning = 68,
    SimSnapshotScopeMismatch = 69,
    SimNoSnapshotPresent = 70,
    /// <summary>
    /// A member added after this one without a value would get 72, the value after NetworkError.
    /// </summary>
    NetworkError = 71,
}
