// The interface that FdePasswordsProxy implements and KES's module registers; no file declares it and no
// caller reads a member. Id: CRC-32 of the dotted native name product.disk_encryption.facade.IFdePasswords
// (the factory switch's 2298969262).
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product.DiskEncryption.Facade
{
    [Interface(Id = 2298969262u)]
    public interface IFdePasswords : IUnknownInterface, IDisposable
    {
    }
}
