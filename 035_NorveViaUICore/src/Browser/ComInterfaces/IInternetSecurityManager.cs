namespace NorveVia.UI.Core.Browser.ComInterfaces
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// The URL moniker IInternetSecurityManager (urlmon.h), every method in vtable order.
    /// </summary>
    [ComImport]
    [Guid("79EAC9EE-BAF9-11CE-8C82-00AA004BA90B")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IInternetSecurityManager
    {
        [PreserveSig]
        uint SetSecuritySite([In, MarshalAs(UnmanagedType.Interface)] object pSite);

        [PreserveSig]
        uint GetSecuritySite([MarshalAs(UnmanagedType.Interface)] out object pSite);

        [PreserveSig]
        uint MapUrlToZone([In, MarshalAs(UnmanagedType.LPWStr)] string pwszUrl, out uint pdwZone, uint dwFlags);

        [PreserveSig]
        uint GetSecurityId([In, MarshalAs(UnmanagedType.LPWStr)] string pwszUrl, IntPtr pbSecurityId,
            ref uint pcbSecurityId, UIntPtr dwReserved);

        [PreserveSig]
        uint ProcessUrlAction([In, MarshalAs(UnmanagedType.LPWStr)] string pwszUrl, uint dwAction, IntPtr pPolicy,
            uint cbPolicy, IntPtr pContext, uint cbContext, uint dwFlags, uint dwReserved);

        [PreserveSig]
        uint QueryCustomPolicy([In, MarshalAs(UnmanagedType.LPWStr)] string pwszUrl, ref Guid guidKey,
            out IntPtr ppPolicy, out uint pcbPolicy, IntPtr pContext, uint cbContext, uint dwReserved);

        [PreserveSig]
        uint SetZoneMapping(uint dwZone, [In, MarshalAs(UnmanagedType.LPWStr)] string lpszPattern, uint dwFlags);

        [PreserveSig]
        uint GetZoneMappings(uint dwZone, out IEnumString ppenumString, uint dwFlags);
    }
}
