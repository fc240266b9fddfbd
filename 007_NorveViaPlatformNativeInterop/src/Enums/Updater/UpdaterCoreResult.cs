/*
 * Result codes numbered as shown in the trailing comments. Explicit values open each run and later
 * members count up from them, so inserting or removing a member inside a run shifts every later
 * number. Numbers 5, 7, 8, 13, 16, 20, 23 to 26 and 52 have no member.
 */
namespace NorveVia.Platform.NativeInterop.Enums.Updater;

public enum UpdaterCoreResult
{
    NoError, // 0
    FailedToCreateFolder, // 1
    NotEnoughPermissions, // 2
    NoSuchFileOrDirectory, // 3
    NotEnoughSpaceLeft, // 4
    /// <summary>
    /// The explicit 6 skips 5; numbering restarts from here.
    /// </summary>
    NoSourceFile = 6, // 6 it can be downloading affecting error during server outage or something like this 
    UrlsExhausted = 9, // 9
    NothingToUpdate, // 10
    NotAllComponentsAreUpdated,  // 11
    ComponentRejectedByProduct, // 12
    /// <summary>
    /// 13 is skipped here, and 16 after AdminKitFailure (15).
    /// </summary>
    BlstCheckFailed = 14, // 14
    AdminKitFailure, // 15
    InvalidSignature = 17, // 17
    GenericFileOperationFailure, // 18
    Cancelled, // 19
    NoReservedUpdateDescription = 21, // 21
    UpdateDescriptionDamaged, // 22
    /// <summary>
    /// 23 to 26 are skipped; the run after this counts up unbroken to 51.
    /// </summary>
    InternalError = 27, // 27
    DownloadError, // 28
    RemoteHostConnectionClosed, // 29
    DownloadTimeout, // 30
    FtpAuthError, // 31
    ProxyAuthError, // 32
    CantResolveName, // 33
    CantConnectAdmServer, // 34
    RetlanslationSuccessful, // 35
    NoOperationRequested, // 36
    UpdateSuccessfulRetranslationFailed, // 37
    CantConnectInetServer, // 38
    BaseCheckFailed, // 39
    ServerAuthError, // 40
    CantConnectToProxy, // 41
    CantResolveProxy, // 42
    AK_WrongReceiverId, // 43
    AK_ServerBusy, // 44
    AK_ConnectionError, // 45
    AK_ConnectionNagentError, // 46
    AK_ConnectionServerError, // 47
    AK_CannotConnectToServer, // 48
    AK_WrongArguments, // 49
    AK_ErrorInOperation, // 50
    AK_UnknownError, // 51
    /// <summary>
    /// 52 is skipped.
    /// </summary>
    BasesNotConsistent = 53, // 53
}
