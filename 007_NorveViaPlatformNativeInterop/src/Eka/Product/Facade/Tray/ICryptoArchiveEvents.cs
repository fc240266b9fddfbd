using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray
{
    /// <summary>
    /// Event sink of the tray's request to create an encrypted archive, written from CryptoArchiveEvents, which implements
    /// it. Id: CRC-32 of "product.facade.tray.ICryptoArchiveEvents", the rule its subscription's id (303753723) follows.
    /// </summary>
    [Interface(Id = 2867205717u)]
    public interface ICryptoArchiveEvents : IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnShowCreateCryptoArchiveWindow(IList<string> filesToArchive, EncryptionCommon.PasswordComplexitySettings passwordComplexity);
    }
}
