/*
 * Declares the callback that an add-license-by-activation-code request reports to. One method
 * handles success; the other takes an int32 result code and a RequestError for failure. Each
 * returns a bool marshaled as a single byte.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;


using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.AddLicenseByActivationCode
{
    /// <summary>
    /// Unlike most callbacks here it is not IDisposable, so a using block can't wrap it.
    /// </summary>
    [Interface(
        Id = 1856062832u
    )]
    public interface IRequestCallback : IUnknownInterface
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnRequestAddLicenseByActivationCodeComplete(
            RequestResult info);

        [return: MarshalAs(UnmanagedType.U1)]
        bool OnRequestAddLicenseByActivationCodeError(
            /*int32*/int result,
            RequestError info);
    }
}
