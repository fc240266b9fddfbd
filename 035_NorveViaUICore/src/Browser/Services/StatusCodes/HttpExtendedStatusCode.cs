namespace NorveVia.UI.Core.Browser.Services.StatusCodes
{
    /// <summary>
    /// The URL moniker errors (INET_E_*, urlmon.h) that the browser's NavigateError event reports
    /// as its status code in place of an HTTP status code.
    /// </summary>
    public enum HttpExtendedStatusCode
    {
        InvalidUrl = unchecked((int)0x800C0002),
        NoSession = unchecked((int)0x800C0003),
        CannotConnect = unchecked((int)0x800C0004),
        ResourceNotFound = unchecked((int)0x800C0005),
        ObjectNotFound = unchecked((int)0x800C0006),
        DataNotAvailable = unchecked((int)0x800C0007),
        DownloadFailure = unchecked((int)0x800C0008),
        AuthenticationRequired = unchecked((int)0x800C0009),
        NoValidMedia = unchecked((int)0x800C000A),
        ConnectionTimeout = unchecked((int)0x800C000B),
        InvalidRequest = unchecked((int)0x800C000C),
        UnknownProtocol = unchecked((int)0x800C000D),
        SecurityProblem = unchecked((int)0x800C000E),
        CannotLoadData = unchecked((int)0x800C000F),
        CannotInstantiateObject = unchecked((int)0x800C0010),
        RedirectFailed = unchecked((int)0x800C0014),
        RedirectToDir = unchecked((int)0x800C0015),
        CannotLockRequest = unchecked((int)0x800C0016),
        UseExtendBinding = unchecked((int)0x800C0017),
        TerminatedBind = unchecked((int)0x800C0018),
        InvalidCertificate = unchecked((int)0x800C0019),
        CodeDownloadDeclined = unchecked((int)0x800C0100),
        ResultDispatched = unchecked((int)0x800C0200),
        CannotReplaceSfpFile = unchecked((int)0x800C0300),
        CodeInstallSuppressed = unchecked((int)0x800C0400),
        CodeInstallBlockedByHashPolicy = unchecked((int)0x800C0500),
    }
}
