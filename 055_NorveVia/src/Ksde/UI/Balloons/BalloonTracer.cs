/*
 * Writes balloon-processing trace lines to the Balloon trace component. Each line carries the
 * notification's severity and hash, so entries from different stages can be matched to one
 * notification. The processing methods guard their arguments and then run the caller's message
 * through string.Format. The error, warning and processing-information paths trace without any
 * level check. The standalone TraceInformation formats only after ComponentTracer.CanTraceInfo
 * allows it.
 */
using NorveVia.Ksde.UI.Log;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;


namespace NorveVia.Ksde.UI.Balloons
{
    public static class BalloonTracer
    {
        public static void TraceProcessingInformation(
            BalloonNotification notification, 
            string message, 
            params object[] args)
        {
            Guard.ArgumentIsNotNull(notification);
            Guard.ArgumentIsNotNull(message);

            // Formats even when information tracing is off; unlike TraceInformation below, there
            // is no CanTraceInfo check here.
            Tracer.TraceInformation(FormatProcessingMessage(notification, message, args));
        }

        public static void TraceProcessingError(
            BalloonNotification notification,
            string message,
            params object[] args)
        {
            Guard.ArgumentIsNotNull(notification);
            Guard.ArgumentIsNotNull(message);

            Tracer.TraceError(FormatProcessingMessage(notification, message, args));
        }
        

        public static void TraceProcessingWarning(
            BalloonNotification notification, 
            string message, 
            params object[] args)
        {
            Guard.ArgumentIsNotNull(notification);
            Guard.ArgumentIsNotNull(message);

            Tracer.TraceWarning(FormatProcessingMessage(notification, message, args));
        }

        /// <summary>
        /// The message is a composite format string, so literal braces must be doubled. For
        /// "Selected view type {0}" with "NewsBalloonView" the result is "Processing
        /// BalloonNotification(Severity=…, Hash=…): Selected view type NewsBalloonView".
        /// </summary>
        public static string FormatProcessingMessage(
            BalloonNotification notification, 
            string message,
            params object[] args)
        {
            return $"Processing {nameof(BalloonNotification)}(" +
                   $"{nameof(BalloonNotification.Severity)}={notification.Severity}, " +
                   $"Hash={notification.GetHashCode()}" +
                   $"): {string.Format(message, args)}";
        }

        public static void TraceDisplayedMessage(BalloonNotification notification)
        {
            Guard.ArgumentIsNotNull(notification);

            Tracer.TraceInformation(FormatDisplayedMessage(notification));
        }
        

        public static void TraceInformation(string format, params object[] args)
        {
            // Checking first avoids the string.Format cost when information tracing is disabled.
            if (ComponentTracer.CanTraceInfo)
                Tracer.TraceInformation(string.Format(format, args));
        }
        
        private static string FormatDisplayedMessage(BalloonNotification notification)
        {
            return "Notification is displayed (" +
                   $"{nameof(BalloonNotification.Severity)}={notification.Severity}, " +
                   $"Hash={notification.GetHashCode()}" +
                   ")";
        }
        
        /// <summary>
        /// One tracer is shared by every method; it is created once, when the class is first used.
        /// </summary>
        private static readonly ComponentTracer Tracer = 
            ComponentTracer.Get(TraceComponents.Balloon);
    }
}
