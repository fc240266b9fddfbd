/*
 * Callback for an asynchronous content request. It is given either the resulting content array
 * through OnContentReady, or a ContentUpdateStatus through OnContentIsNotAvailable.
 */
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeServices;
namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id=3761456007)]
    public interface IContentAsyncCallback : IUnknownInterface
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnContentIsNotAvailable(ContentUpdateStatus status);

        [return: MarshalAs(UnmanagedType.U1)]
        bool OnContentReady(IContentArray contentArray);
    }
}
