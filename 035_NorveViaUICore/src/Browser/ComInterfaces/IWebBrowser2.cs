namespace NorveVia.UI.Core.Browser.ComInterfaces
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The browser's IWebBrowser2 (exdisp.h), called through IDispatch; only the members called here
    /// are declared.
    /// </summary>
    [ComImport]
    [Guid("D30C1661-CDAF-11D0-8A3E-00C04FC9E26E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IWebBrowser2
    {
        [DispId(502)]
        void ExecWB([In] OleCmdId cmdID, [In] OleCmdExecOptions cmdexecopt, ref object pvaIn, ref object pvaOut);
    }
}
