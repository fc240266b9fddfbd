namespace NorveVia.UI.Core.Browser.Services.Events
{
    using System;

    using global::NorveVia.UI.Core.Browser.ComInterfaces;
    using global::NorveVia.UI.Core.Browser.Services.StatusCodes;
    using global::NorveVia.UI.Core.Log;
    using global::NorveVia.UI.Framework.Guards;
    using global::NorveVia.UI.Framework.Log;

    using System.Net;

    public sealed class WebBrowserEvents : IDWebBrowserEvents2
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.WebBrowser);

        /// <summary>
        /// A protocol layer failed attempting to navigate to the resource.
        /// 1. For this event to occur, the BROWSER_NO_BINDING_STG global error object must
        /// be enabled in the browser page.
        /// 2. Navigation errors in reuse of frames are not detected, as these errors are reported by DDB not BROWSE binding context.
        /// </summary>
        /// <param name="comObj">Object that fired the event.</param>
        /// <param name="url">A string expression that specifies the URL to which to navigate.</param>
        /// <param name="frame">The name of the target frame in which to display the resource pointed to by URL.</param>
        /// <param name="statusCode">An HRESULT or HTTP status code.</param>
        /// <param name="cancel">Set to true to cancel event.</param>
        public void NavigateError(object comObj, ref object url, ref object frame, ref object statusCode, ref bool cancel)
        {
            // Only url is checked; a statusCode that is not a boxed int throws on the cast.
            Guard.ArgumentIsNotNull(url);

            var v = (int)statusCode;
            TraceError(v);

            // Passes the raw code on so SafeWebBrowser can detect blocked addresses.
            NavigationError?.Invoke(
               this,
               new WebBrowserNavigationErrorEventArgs
               {
                   Uri = url.ToString(),
                   HttpStatusCode = (int)statusCode
               });
        }

        /// <summary>
        /// Positive values are HTTP status codes; other values are shown as a known extended code
        /// or as hex.
        /// </summary>
        private static void TraceError(int statusCode)
        {
            if (statusCode > 0)
            {
                Trace.TraceWarning($"Http status code: {(HttpStatusCode)statusCode}");
                return;
            }

            if (Enum.IsDefined(typeof(HttpExtendedStatusCode), statusCode))
            {
                Trace.TraceWarning($"Http status code: {(HttpExtendedStatusCode)statusCode}");
                return;
            }

            Trace.TraceWarning($"URL moniker error code: {statusCode:X}");
        }

        public event WebBrowserNavigateErrorEventHandler NavigationError;
    }
}
