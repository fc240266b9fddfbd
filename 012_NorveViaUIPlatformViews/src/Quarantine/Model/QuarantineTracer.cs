/*
 * Routes quarantine log messages to the component tracer named "Quarantine", optionally prefixing
 * them with a threat's ID and object name.
 */
using NorveVia.Platform.NativeInterop.Eka.Antimalware;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Platform.Views.Quarantine.Model
{
    public sealed class QuarantineTracer
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("Quarantine");

        public static void TraceInformation(string message, params object[] args)
        {
            Tracer.TraceInformation(Format(message, args));
        }
        public static void TraceInformation(Threat threat, string message, params object[] args)
        {
            // Reads the threat's fields directly, so a null threat throws here before anything is
            // logged.
            TraceInformation(threat.ThreatID, threat.ObjectName, message, args);
        }
        public static void TraceInformation(ulong threatId, string threatName, string message, params object[] args)
        {
            Tracer.TraceInformation(Format(message, threatId, threatName, args));
        }

        public static void TraceError(string message, params object[] args)
        {
            Tracer.TraceError(Format(message, args));
        }
        public static void TraceError(ulong threatId, string threatName, string message, params object[] args)
        {
            Tracer.TraceError(Format(message, threatId, threatName, args));
        }

        /// <summary>
        /// Every public method goes through string.Format, so literal braces in a message must be
        /// doubled even when no arguments are passed.
        /// </summary>
        private static string Format(string message, params object[] args)
        {
            return string.Format(message, args);
        }
        /// <summary>
        /// The threat prefix wraps the already formatted message: ID 7, name a.exe and message
        /// "succeeded" give "ThreatID 7, ObjectName a.exe succeeded".
        /// </summary>
        private static string Format(string message, ulong threatId, string threatName, params object[] args)
        {
            return string.Format("ThreatID {0}, ObjectName {1} {2}", threatId, threatName, string.Format(message, args));
        }
    }
}
