/*
 * Receives IPM content updates, with each update giving the numeric content type identifier and
 * the new content array.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Eka.Ksn;
using NorveVia.UI.Framework.Eka.NativeServices;
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    /// <summary>
    /// NotificationHandler used in updates notification.
    /// </summary>
    [Interface(Id = 0xA7C921B3U)]
    public interface IContentUpdateNotification2 : IUnknownInterface, IDisposable
    {
        /// <summary>
        /// The bool result crosses the native boundary as a single byte.
        /// </summary>
        [return: MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool OnContentUpdated(uint contentTypeId, IContentArray contentArray);
    }
}
