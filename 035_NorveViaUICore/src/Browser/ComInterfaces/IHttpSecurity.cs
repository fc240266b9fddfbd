namespace NorveVia.UI.Core.Browser.ComInterfaces
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The URL moniker IHttpSecurity (urlmon.h). It derives from IWindowForBindingUI, so GetWindow
    /// comes first in its vtable.
    /// </summary>
    [ComImport]
    [Guid("79EAC9D7-BAFA-11CE-8C82-00AA004BA90B")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IHttpSecurity
    {
        [PreserveSig]
        uint GetWindow(ref Guid rguidReason, out IntPtr phwnd);

        [PreserveSig]
        uint OnSecurityProblem(uint dwProblem);
    }
}
