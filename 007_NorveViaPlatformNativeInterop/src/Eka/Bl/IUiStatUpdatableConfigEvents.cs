/*
 * OnConfigUpdated carries no data, so the new settings can be read again through
 * IUiStatUpdatableConfig.GetConfig.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 0x5556a77c)]
    public interface IUiStatUpdatableConfigEvents : IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)] bool OnConfigUpdated();
    }
}
