/*
 * Exposes one method that returns the shared device jid as a string. IUcpClientForParent inherits
 * it.
 */
using System;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Facade {
    [Interface(Id = 0x42A9D68D)]
    public interface ISharedDeviceJidProvider : IUnknownInterface, IDisposable {
        string GetSharedDeviceJid();
    }
}
