namespace NorveVia.UI.Core.Browser.ComInterfaces
{
    /// <summary>
    /// Options of IWebBrowser2.ExecWB (OLECMDEXECOPT, docobj.h); the values are the documented ones.
    /// </summary>
    public enum OleCmdExecOptions
    {
        DontPromtUser = 2,
    }
}
