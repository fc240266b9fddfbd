namespace NorveVia.UI.Core.Browser.Services.StatusCodes;

/// <summary>
/// Connection state reported when a page fails to load. Connected comes first, so it is the default
/// value, 0.
/// </summary>
public enum WebConnection
{
    Connected,
    NoInternet,
    InvalidProxy,
    Unsecured,
    Disconnected,

    // The errors of a page load that the browser control maps its engine's error status to.
    ERR_Unknown,
    ERR_ProxyAuthenticationFailed,
    ERR_UnsafePort,
    ERR_ConnectionFailed,
    ERR_NameNotResolved,
    // The news pages' web content service is turned off; the news error page then offers the
    // default browser (next value; no file gives one).
    WebcsDisabled,
    // A page load that timed out; the IE browser control shows the offline page for it (next
    // value; no file gives one).
    TimeOut,
}
