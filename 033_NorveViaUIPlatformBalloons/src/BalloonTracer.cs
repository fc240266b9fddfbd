/*
 * Sends the balloon component's log lines through one ComponentTracer named "Balloon". The
 * TraceProcessing methods check their arguments, then prefix the message with the notification's
 * raw id, severity and hash. TraceError and TraceInformation are plain format wrappers that skip
 * formatting when that trace level is off.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Platform.Balloons
{
    public static class BalloonTracer
    {
        private static readonly ComponentTracer _tracer = ComponentTracer.Get("Balloon");

        public static void TraceProcessingInformation(BalloonNotification notification, string message, params object[] args)
        {
            notification.ArgumentIsNotNull();
            message.ArgumentIsNotNull();

            _tracer.TraceInformation(FormatProcessingMessage(notification, message, args));
        }

        public static void TraceProcessingError(BalloonNotification notification, string message, params object[] args)
        {
            notification.ArgumentIsNotNull();
            message.ArgumentIsNotNull();

            _tracer.TraceError(FormatProcessingMessage(notification, message, args));
        }

        public static void TraceProcessingWarning(BalloonNotification notification, string message, params object[] args)
        {
            notification.ArgumentIsNotNull();
            message.ArgumentIsNotNull();

            _tracer.TraceWarning(FormatProcessingMessage(notification, message, args));
        }

        /// <summary>
        /// The caller's message is formatted with args first, so braces in it must match args or
        /// string.Format throws FormatException. This method checks nothing itself, and a null
        /// notification fails on the first property read.
        /// </summary>
        public static string FormatProcessingMessage(BalloonNotification notification, string message, params object[] args)
        {
            // The hash is recomputed on each call from the notification's fields, so lines for one
            // notification show the same value while TimeoutSeconds is unchanged.
            return string.Format("Processing BalloonNotification(NotificationId={0}, Severity={1}, Hash={2}): {3}", notification.RawNotificationId, notification.Severity, notification.GetHashCode(), string.Format(message, args));
        }

        public static void TraceDisplayedMessage(BalloonNotification notification)
        {
            notification.ArgumentIsNotNull();

            _tracer.TraceInformation(FormatDisplayedMessage(notification));
        }

        /// <summary>
        /// The static CanTraceError flag is checked before formatting, so no string is built when
        /// error tracing is off. The text is always run through string.Format, even with no args.
        /// </summary>
        public static void TraceError(string format, params object[] args)
        {
            if (ComponentTracer.CanTraceError)
            {
                _tracer.TraceError(string.Format(format, args));
            }
        }

        public static void TraceInformation(string format, params object[] args)
        {
            if (ComponentTracer.CanTraceInfo)
            {
                _tracer.TraceInformation(string.Format(format, args));
            }
        }

        private static string FormatDisplayedMessage(BalloonNotification notification)
        {
            return string.Format(
                "Notification is displayed (NotificationID={0}, Severity={1}, Hash={2})",
                notification.RawNotificationId,
                notification.Severity,
                notification.GetHashCode());
        }
    }
}
