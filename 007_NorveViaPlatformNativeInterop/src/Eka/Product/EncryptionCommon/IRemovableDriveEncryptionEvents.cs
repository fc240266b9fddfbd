// The events interface that RemovableDriveEncryptionEvents implements and no file declares: written from that sink.
// Id: CRC-32 of the dotted native name product.encryption_common.IRemovableDriveEncryptionEvents (its
// subscription's id, 3244723612, is the CRC-32 of the same name with "Subscription").
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon
{
    [Interface(Id = 1392602869u)]
    public interface IRemovableDriveEncryptionEvents : IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnStartingRemovableDriveEncryption(RemovableEncryptionType encryptionType, RemovableDriveInfo removableDriveInfo);

        [return: MarshalAs(UnmanagedType.U1)]
        bool OnStartingRemovableDriveDecryption(RemovableEncryptionType encryptionType, RemovableDriveInfo removableDriveInfo);
    }
}
