/*
 * Receives notifications while a report is being sent or saved: state changes, overall progress in
 * percent, and a final result given as a SendingReportError.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.ErrorReporting;
using NorveVia.Platform.NativeInterop.Eka.ErrorReporting;
using NorveVia.Platform.NativeInterop.Eka.Ksn;
using NorveVia.UI.Framework.Eka.NativeServices;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.ErrorReporting
{
    [Interface(Id = 0x5D5D87BFU)]
    public interface ISendFilesCallback : IUnknownInterface
    {
        /// <summary>
        /// SendingReportError.Successful and Canceled arrive here in the same way as real errors.
        /// </summary>
        [return: MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool OnSendCompleted(SendingReportError sendError);
        /// <summary>
        /// totalPercent is unsigned, so it cannot be negative.
        /// </summary>
        [return: MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool OnSendProgress(uint totalPercent);
        [return: MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool OnSendStateChanged(SendingReportState state);
    }
}
