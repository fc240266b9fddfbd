using System;
using System.Collections.Generic;
using NorveVia.UI.Core.Urls;
using NorveVia.UI.Framework.Disposables;
using NorveVia.UI.Platform.Services.Toasts;

namespace NorveVia.Platform.UI.Toasts
{
    /// <summary>
    /// Builds the protocol links that a toast and its buttons carry, "avp://ToastAction?action=X",
    /// the form the shell's navigation parses back (action, sessionId, data and contentId keys).
    /// The product's ToastActions classes derive from it and run the action a link names.
    /// </summary>
    public class ToastActionsBase
    {
        public const string ToastActionSchema = "avp://ToastAction";
        public const string ActionParameter = "action";
        public const string SessionIdParameter = "sessionId";
        public const string DataParameter = "data";
        public const string ContentIdParameter = "contentId";

        // The session of the toast being built; links made inside a SetToastSessionId scope carry it.
        [ThreadStatic]
        private static Guid? _toastSessionId;

        /// <summary>
        /// Until the result is disposed, every link built on this thread carries sessionId; the
        /// session that was set before comes back on dispose.
        /// </summary>
        public static IDisposable SetToastSessionId(Guid sessionId)
        {
            var previous = _toastSessionId;
            _toastSessionId = sessionId;
            return Disposable.Create(() => _toastSessionId = previous);
        }

        public static string ConvertToProtocolUri(ToastAction action)
        {
            return ConvertToProtocolUri(action, new Dictionary<string, string>());
        }

        /// <summary>
        /// The parameters go into the link as given, next to the action and the current session id;
        /// the caller's dictionary is not changed.
        /// </summary>
        public static string ConvertToProtocolUri(ToastAction action, Dictionary<string, string> parameters)
        {
            var query = parameters == null ? new Dictionary<string, string>() : new Dictionary<string, string>(parameters);
            query[ActionParameter] = action.ToString();
            if (_toastSessionId.HasValue)
            {
                query[SessionIdParameter] = _toastSessionId.Value.ToString();
            }

            return ToastActionSchema.AddParameters(query);
        }
    }

    public static class ToastActionExtensions
    {
        public static string ConvertToProtocolUri(this ToastAction action)
        {
            return ToastActionsBase.ConvertToProtocolUri(action);
        }
    }
}
