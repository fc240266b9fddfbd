// The events interface that FdePasswordRequestEvents implements and no file declares: written from that sink.
// Id: CRC-32 of the dotted native name product.disk_encryption.facade.IFdePasswordRequestEvents (its
// subscription's id, 3688089301, is the CRC-32 of the same name with "Subscription").
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using EncryptionCommon = NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon;

namespace NorveVia.Platform.NativeInterop.Eka.Product.DiskEncryption.Facade
{
    [Interface(Id = 238080968u)]
    public interface IFdePasswordRequestEvents : IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnPasswordChangeRequired(IList<EncryptionCommon.UserInfo> users, EncryptionCommon.PasswordComplexitySettings passwordComplexity);
    }
}
