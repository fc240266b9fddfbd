/*
 * Maps updater failures onto explicit uint codes; the members are listed out of numeric order and
 * their values leave gaps.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Updater;

public enum ErrorCode : uint
{
    /// <summary>
    /// Each member carries its own value, so moving lines changes nothing, but editing a number
    /// changes which code a name stands for. A value with no member, such as 0, 5 or 7, still casts
    /// to ErrorCode and prints as a number.
    /// </summary>
    ServerAuthFailure = 40u,
    ProxyAuthFailure = 32u,
    NotEnoughPermissions = 2u,
    FailedToCreateFolder = 1u,
    NoSuchFileOrDirectory = 3u,
    NotEnoughSpaceLeft = 4u,
    NoOperationRequested = 36u,
    NoFileOnSource = 6u,
    NoSourcesFound = 9u,
    BlstCheckFailed = 14u,
    InvalidSignature = 17u,
    GenericFileOperationFailure = 18u,
    Canceled = 19u,
    RollbackNotFound = 21u,
    UpdateDescriptionDamaged = 22u,
    InternalError = 27u,
    DownloadError = 28u,
    RemoteHostClosedConnection = 29u,
    DownloadTimeout = 30u,
    CantResolveName = 33u,
    CantConnectSecurityCenter = 34u,
    CantResolveProxy = 42u,
    CantConnectProxy = 41u,
    CantConnectInetServer = 38u,
    BaseCheckFailed = 39u,
    LicenseCheckFailed = 52u,
    BasesNotConsistent = 53u,
    /// <summary>
    /// The SC members take 15 and then 43 through 51 in a row.
    /// </summary>
    SCFailure = 15u,
    SCWrongReceiverId = 43u,
    SCServerBusy = 44u,
    SCConnectionError = 45u,
    SCConnectionNagentError = 46u,
    SCConnectionServerError = 47u,
    SCCannotConnectToServer = 48u,
    SCWrongArguments = 49u,
    SCErrorInOperation = 50u,
    SCUnknownError = 51u,
    NotAllComponentsAreUpdated = 11u,
    TlsError = 54u
}
