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
}
