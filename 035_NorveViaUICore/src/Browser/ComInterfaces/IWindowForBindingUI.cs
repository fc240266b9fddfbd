namespace NorveVia.UI.Core.Browser.ComInterfaces
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The URL moniker IWindowForBindingUI (urlmon.h): gives the window that the binding's dialogs
    /// are owned by.
    /// </summary>
    [ComImport]
    [Guid("79EAC9D5-BAFA-11CE-8C82-00AA004BA90B")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IWindowForBindingUI
    {
        [PreserveSig]
        uint GetWindow(ref Guid rguidReason, out IntPtr phwnd);
    }
}
