/*
 * Receives progress callbacks for a report send and republishes them as .NET events. Each On
 * method traces its argument, stores it in the matching property, raises the matching event and
 * returns true. The events start as no-op lambdas so they can be invoked without null checks.
 * Dispose resets them to no-ops, dropping every subscriber while leaving the stored state
 * unchanged.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.Ksde.UI.Log;

namespace NorveVia.Ksde.UI.Services.Support
{
    /// <inheritdoc cref="ISendFilesCallback" />
    public sealed class SendFilesCallback : ISendFilesCallback, IUnknownInterface
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get( TraceComponents.Support );

        /// <summary>
        /// Starts in Unknown with no error, the one state that CanStart accepts.
        /// </summary>
        public SendFilesCallback( )
        {
            SendingState = SendingReportState.Unknown;
            Result = SendingReportError.SENDING_ERROR_NONE;
        }

        #region Control events

        /// <inheritdoc cref="ISendFilesCallback" />
        public event Action<SendingReportError> SendCompleted = _ => { };

        /// <inheritdoc cref="ISendFilesCallback" />
        public event Action<double> SendProgress = _ => { };

        /// <inheritdoc cref="ISendFilesCallback" />
        public event Action<SendingReportState> SendStateChanged = _ => { };

        #endregion

        /// <inheritdoc cref="ISendFilesCallback.SendingState" />
        public SendingReportState SendingState { get; set; }

        /// <inheritdoc cref="ISendFilesCallback.Progress" />
        public double Progress { get; set; }

        /// <inheritdoc cref="ISendFilesCallback.Result" />
        public SendingReportError Result { get; set; }

        /// <inheritdoc cref="IUnknownInterface.QueryInterface{T}" />
        public T QueryInterface< T >( ) => throw new NotSupportedException( );

        /// <inheritdoc cref="ISendFilesCallback.Dispose" />
        public void Dispose( )
        {
            // Assigning no-ops rather than null means callbacks arriving after Dispose still
            // update the properties but reach no listener and cannot throw on a null event.
            SendCompleted = _ => { };
            SendProgress = _ => { };
            SendStateChanged = _ => { };
        }

        /// <inheritdoc cref="ISendFilesCallback.OnSendCompleted" />
        public bool OnSendCompleted( SendingReportError sendError )
        {
            Tracer.TraceDebug( $"{nameof( SendFilesCallback )}.{nameof( OnSendCompleted )}({sendError})" );

            // Result is stored before SendCompleted is raised, so handlers reading Result already
            // see the new error code.
            Result = sendError;
            SendCompleted.Invoke( Result );

            return true;
        }

        /// <inheritdoc cref="ISendFilesCallback.OnSendProgress" />
        public bool OnSendProgress( uint totalPercent )
        {
            Tracer.TraceDebug( $"{nameof( SendFilesCallback )}.{nameof( OnSendProgress )}({totalPercent})" );

            // The percent becomes a fraction of one, so 45 becomes 0.45. Casting to double before
            // dividing avoids integer division, which would give 0.
            Progress = ( double ) totalPercent / 100;
            SendProgress.Invoke( Progress );

            return true;
        }

        /// <inheritdoc cref="ISendFilesCallback.OnSendStateChanged" />
        public bool OnSendStateChanged( SendingReportState state )
        {
            Tracer.TraceDebug( $"{nameof( SendFilesCallback )}.{nameof( OnSendStateChanged )}({state})" );

            // The property is updated before the event, so handlers reading SendingState see the
            // new value.
            SendingState = state;
            SendStateChanged.Invoke( state );

            return true;
        }
    }
}
