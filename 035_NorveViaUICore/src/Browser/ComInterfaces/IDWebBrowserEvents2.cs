namespace NorveVia.UI.Core.Browser.ComInterfaces
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The browser's event dispinterface DWebBrowserEvents2 (exdisp.h, ids from exdispid.h); only
    /// the events handled here are declared.
    /// </summary>
    [ComImport]
    [Guid("34A715A0-6587-11D0-924A-0020AFC7AC4D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDWebBrowserEvents2
    {
        [DispId(271)]
        void NavigateError([In, MarshalAs(UnmanagedType.IDispatch)] object comObj, [In] ref object url,
            [In] ref object frame, [In] ref object statusCode, [In, Out] ref bool cancel);
    }
}
