/*
 * Static facade that routes toast log messages to one component tracer for the Toast component.
 * The format-string overloads check ComponentTracer.CanTraceInfo or CanTraceError first, so
 * string.Format is skipped when that level is off. The plain-message overloads pass straight
 * through. TraceProcessingInformation builds a one-line summary of a toast's data. When the data
 * is a DefaultWinAppToastDataBase, the summary also includes the launch URI, caption, body and
 * buttons.
 */
using System;
using System.Linq;
using System.Text;

using NorveVia.UI.Core.Log;
using NorveVia.UI.Core.Toasts;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Platform.Toasts
{
    public static class ToastTracer
    {
        /// <summary>
        /// Initialized once with the class and shared by every method.
        /// </summary>
        private static readonly ComponentTracer _tracer = ComponentTracer.Get(CoreTraceComponents.Toast);

        public static void TraceInformation(string message)
        {
            _tracer.TraceInformation(message);
        }

        public static void TraceInformation(string format, params object[] args)
        {
            if (ComponentTracer.CanTraceInfo)
            {
                _tracer.TraceInformation(string.Format(format, args));
            }
        }

        public static void TraceDebug(string message)
        {
            _tracer.TraceDebug(message);
        }

        public static void TraceError(string format, params object[] args)
        {
            if (ComponentTracer.CanTraceError)
            {
                _tracer.TraceError(string.Format(format, args));
            }
        }

        public static void TraceWarning(string message)
        {
            _tracer.TraceWarning(message);
        }

        public static void TraceProcessingInformation(XmlPayloadToastDataBase toastData, string prefix = "", string postfix = "")
        {
            _tracer.TraceInformation(GetToastDescription(toastData, prefix, postfix));
        }

        private static string GetToastDescription(XmlPayloadToastDataBase toastData, string prefix = "", string postfix = "")
        {
            // toastData must not be null; the summary starts with its runtime type name, not the
            // declared one.
            StringBuilder strBuilder = new StringBuilder("Toast " + toastData.GetType().Name + ":");

            strBuilder.Append($" Tag='{toastData.Tag}'");
            strBuilder.Append($", Group='{toastData.Group}'");
            strBuilder.Append($", SuppressPopup={toastData.SuppressPopup}");
            strBuilder.Append($", RemovePreviousOccurrence={toastData.RemovePreviousOccurrence}");
            strBuilder.Append($", Timeout={toastData.Timeout}");

            if (toastData is DefaultWinAppToastDataBase winAppToastData)
            {
                // Each button renders as "Name = Action (IsContextMenu = bool)", and buttons are
                // joined by " ;". A null list becomes None, and an empty list becomes an empty
                // string.
                var actions = winAppToastData.Buttons == null ? "None" : string.Join(" ;", winAppToastData.Buttons.Select(t => $"{t.Name} = {t.Action} (IsContextMenu = {t.IsContextMenu})"));

                strBuilder.Append($", ProtocolUri='{winAppToastData.LaunchUri}'");
                strBuilder.Append($", Header='{winAppToastData.Caption}'");
                strBuilder.Append($", Body='{winAppToastData.Description}'");
                strBuilder.Append($", Actions='{actions}'");
            }

            // For example, prefix "Show" with the default empty postfix gives "Show (Toast X:
            // Tag='a', ...) " with a trailing space.
            return $"{prefix} ({strBuilder.ToString()}) {postfix}";
        }
    }
}
