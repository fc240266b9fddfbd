/*
 * Fills a caller-supplied list reference with UcpConnectedProductInfo entries and returns a
 * one-byte boolean for success.
 */
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 1688795832)]
    public interface IZalsalioUcpProductInfoProvider : IUnknownInterface, System.IDisposable
    {
        /// <summary>
        /// Because the list is passed by ref, the callee may replace the list itself.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetZalsalioUcpProductInfo(ref System.Collections.Generic.IList<UcpConnectedProductInfo> zalsalioUcpProductInfo);
    }
}
