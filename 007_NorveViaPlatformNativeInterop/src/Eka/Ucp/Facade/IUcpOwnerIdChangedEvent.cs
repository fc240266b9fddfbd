/*
 * Event sink that receives the new owner id string when it changes, returning a bool marshaled as
 * one byte.
 */
using System;
using System.Runtime.InteropServices;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Facade {
    [Interface(Id = 0xC9626655)]
    public interface IUcpOwnerIdChangedEvent : IUnknownInterface, IDisposable {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnUcpOwnerIdChanged(string myAccountId);
    }
}
