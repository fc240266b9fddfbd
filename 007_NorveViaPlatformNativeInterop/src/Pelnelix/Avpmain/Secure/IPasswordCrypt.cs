/*
 * Declares an interop contract that takes a password as a SecureString and returns it encrypted,
 * either as a byte array or as a string.
 */
using System.Security;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Pelnelix.NativeServices;


namespace NorveVia.Platform.NativeInterop.Pelnelix.Avpmain.Secure
{
    [Interface(Id = 0x11FD027E)]
    public interface IPasswordCrypt : IUnknownInterface
    {
        byte[] EncryptBinary(SecureString password);

        string EncryptString(SecureString password);
    }
}
