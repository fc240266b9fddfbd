/*
 * Facade with two restart requests, one for the application and one for the operating system, each
 * returning a bool marshalled as one byte.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 0x01dfc16a)]
    public interface IRestartControlFacade : IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)] bool RestartApplication();
        [return: MarshalAs(UnmanagedType.U1)] bool RestartOs();
    }
}
