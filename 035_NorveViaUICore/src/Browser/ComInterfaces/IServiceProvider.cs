namespace NorveVia.UI.Core.Browser.ComInterfaces
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The COM IServiceProvider (servprov.h): the browser engine asks its client site for services
    /// through it.
    /// </summary>
    [ComImport]
    [Guid("6D5140C1-7436-11CE-8034-00AA006009FA")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IServiceProvider
    {
        [PreserveSig]
        uint QueryService(ref Guid guidService, ref Guid riid, out IntPtr service);
    }
}
