/*
 * Declares a native contract that turns a SecureString password into an encrypted form. The two
 * methods take the same input and differ only in returning a byte array or a string.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Avpmain.Secure
{
    using global::NorveVia.Platform.NativeInterop;
    using global::NorveVia.Platform.NativeInterop.Details;
    using global::NorveVia.UI.Core;
    using global::NorveVia.UI.Core.Eka;

    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 301793918u)]
    public interface IPasswordCrypt : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface
    {
        global::System.Byte[] EncryptBinary(global::System.Security.SecureString password);

        global::System.String EncryptString(global::System.Security.SecureString password);
    }
}
