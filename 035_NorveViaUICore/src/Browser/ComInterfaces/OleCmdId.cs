namespace NorveVia.UI.Core.Browser.ComInterfaces
{
    /// <summary>
    /// Commands of IWebBrowser2.ExecWB (OLECMDID, docobj.h); the values are the documented ones.
    /// </summary>
    public enum OleCmdId
    {
        OpticalZoom = 63,
    }
}
