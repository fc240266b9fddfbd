/*
 * Receives the result of an asynchronous IPM content request, either the content array or a status
 * that explains why no content is available.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Eka.Ksn;
using NorveVia.UI.Framework.Eka.NativeServices;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    /// <summary>
    /// Asynchronous callback interface.
    /// </summary>
    [Interface(Id = 0x37B3E62BU)]
    public interface IContentArrayAsyncCallback2 : IUnknownInterface
    {
        /// <summary>
        /// This is called when the content array is ready.
        /// </summary>
        [return: MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool OnContentReady(IContentArray contentArray);
        /// <summary>
        /// This is called instead of OnContentReady when content cannot be delivered.
        /// </summary>
        [return: MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool OnContentIsNotAvailable(ContentUpdateStatus status);
    }
}
