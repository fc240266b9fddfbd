/*
 * Holds the state of sending a support report. SendingContext keeps reason, state, progress and
 * result, starting as SendToSupport, Unknown, 0 and SENDING_ERROR_NONE, and Clone copies those
 * four values into a new instance. SendingReportStateExtensions classifies a state as startable,
 * finished or in progress. TroubleListItem wraps a ReportFile as a selectable row.
 */
using System;
using NorveVia.UI.Core.Enums.Support;
using NorveVia.UI.Framework.Commands;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Windowing.Dialogs;
using NorveVia.Ksde.UI.Enums;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting;
using NorveVia.Platform.NativeInterop.ViewModel;
using NorveVia.UI.Framework.Annotations;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Html;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm.Text;
using NorveVia.UI.Framework.Windowing.Threading;
using NorveVia.UI.Platform.Services;
using NorveVia.Ksde.UI.Services.Serializers;
using NorveVia.Ksde.UI.Windows;
using NorveVia.UI.Framework.Windowing.Visuals;

namespace NorveVia.Ksde.UI.Services.Support
{
    /// <summary>
    /// Holder for sending context
    /// </summary>
    public sealed class SendingContext
    {
        public SendingContext( )
        {
            Reason = SendingReportReason.SendToSupport;
            SendingState = SendingReportState.Unknown;
            Result = SendingReportError.SENDING_ERROR_NONE;
        }

        public SendingReportReason Reason { get; set; }
        public SendingReportState SendingState { get; set; }
        public double Progress { get; set; }
        public SendingReportError Result { get; set; }

        /// <summary>
        /// Make copy of the data
        /// </summary>
        public SendingContext Clone( ) => new SendingContext
                                          {
                                              Reason = Reason,
                                              SendingState = SendingState,
                                              Progress = Progress,
                                              Result = Result
                                          };
    }

    /// <summary>
    /// Extensions for <see cref="SendingReportState"/>
    /// </summary>
    public static class SendingReportStateExtensions
    {
        /// <summary>
        /// Only Unknown lets a send start.
        /// </summary>
        public static bool CanStart( this SendingReportState state ) => state == SendingReportState.Unknown; // 6
        /// <summary>
        /// Done and Error are the only states that count as finished (0 and 5, as the note gives).
        /// </summary>
        public static bool IsFinished( this SendingReportState state ) => state is SendingReportState.Done or SendingReportState.Error; // 0, 5
        /// <summary>
        /// In progress means any state other than Unknown, Done and Error. Unknown gives false,
        /// Done and Error give false, and every remaining state gives true.
        /// </summary>
        public static bool IsInProgress( this SendingReportState state ) => !state.IsFinished( ) && !state.CanStart( );
    }

    /// <summary>
    /// Items start selected so that every file is included unless the user clears it.
    /// </summary>
    public class TroubleListItem : BaseViewModel
    {
        public TroubleListItem( ReportFile file )
        {
            Guard.ArgumentIsNotNull( file );

            File = file;
            Selected = true;
            // FileName is computed once, here, from the file's path. File has only a private
            // setter, so the name stays in step with it.
            FileName = LongPathFile.GetFileName( file.Path );
        }

        public ReportFile File { get; private set; }
        /// <summary>
        /// Read through to the wrapped ReportFile on every access.
        /// </summary>
        public UInt64 PackSize => File.PackSize;

        public string FileName { get; private set; }

        /// <summary>
        /// An auto-property whose setter raises no change notification of its own.
        /// </summary>
        public bool Selected { get; set; }
    }
}
