/*
 * Declares the callback for a registration QR code request. The completion method takes a
 * RegistrationQrCodeRequestResult; the error method takes an int32 result code with a
 * RegistrationQrCodeRequestError. Both return one-byte bools.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;


using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Qrcode
{
    /// <summary>
    /// It is not IDisposable, so a using block can't wrap it.
    /// </summary>
    [Interface(
        Id = 2393964381u
    )]
    public interface IRegistrationQrCodeRequestCallback : IUnknownInterface
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnRegistrationQrCodeRequestComplete(
            RegistrationQrCodeRequestResult info);

        [return: MarshalAs(UnmanagedType.U1)]
        bool OnRegistrationQrCodeRequestError(
            /*int32*/int result,
            RegistrationQrCodeRequestError info);
    }
}
