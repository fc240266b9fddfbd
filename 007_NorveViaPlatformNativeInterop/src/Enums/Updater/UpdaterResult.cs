namespace NorveVia.Platform.NativeInterop.Enums.Updater;

/// <summary>
/// Updater results held as signed int. Ok and NothingToUpdate get 0 and 1 implicitly; every other
/// member has an explicit code, and the negative ones are 32-bit values with the top bit set, so
/// they must not be renumbered.
/// </summary>
public enum UpdaterResult
{
    Ok,
    NothingToUpdate, 
    /// <summary>
    /// These two positive codes are consecutive: 541196289 and 541196290.
    /// </summary>
    ComponentRejectedByProduct = 541196289,
    NotAllComponentsAreUpdated = 541196290,
    Cancelled = -2147483567,
    DeniedByPolicy = -1606287359,
    AccessDenied = -2147483579,
    PathNotFound = -2147417853,
    OutOfSpace = -2147483550,
    NoSourceFile = -1606287358,
    InvalidSignature = -2147483558,
    RollbackDescriptionInvalid = -1606287357,
    InvalidIndex = -2147483554,
    NetError = -1606287356,
    DownloadTimeout = -2147483103,
    ResolveError = -1606287355,
    NetProxyError = -1606287354,
    NetProxyAuthError = -1606287351,
    BasesCorrupted = -2147483543,
    NetAdminKitError = -1606287353,
    UrlsExhausted = -1606287352,
    Fail = -2147483573,
    NoLicense = -2147483551
}
