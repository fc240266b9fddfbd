/*
 * Service where a client registers an ISecureInputCallback for key events under a string id and
 * later unregisters by that same id; IsSecureInputAvailable reports availability.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 0xbcea1f71)]
    public interface ISecureInputService : IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)] bool IsSecureInputAvailable();
        [return: MarshalAs(UnmanagedType.U1)] bool RegisterInputClient(string clientId, ISecureInputCallback callback);
        [return: MarshalAs(UnmanagedType.U1)] bool UnregisterInputClient(string clientId);
    }
}
