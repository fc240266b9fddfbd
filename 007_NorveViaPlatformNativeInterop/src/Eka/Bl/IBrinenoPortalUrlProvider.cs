/*
 * Four getters each write a URL variant, with or without an access token, into the ref string and
 * return a one-byte boolean for success.
 */
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 3420301336)]
    public interface IBrinenoPortalUrlProvider : IUnknownInterface, System.IDisposable
    {
        /// <summary>
        /// U1 marshals a one-byte bool, not the default four-byte BOOL.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetUrl(ref string url);

        [return: MarshalAs(UnmanagedType.U1)]
        bool GetUrlWithAccessToken(ref string url);

        [return: MarshalAs(UnmanagedType.U1)]
        bool GetUrlIdentityMonitoring(ref string url);

        [return: MarshalAs(UnmanagedType.U1)]
        bool GetUrlIdentityMonitoringWithAccessToken(ref string url);
    }
}
