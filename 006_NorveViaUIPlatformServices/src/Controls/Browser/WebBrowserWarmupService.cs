/*
 * Warms up the web browser in one of two ways, chosen by whether the main window is visible. If it
 * is, the warmup runs directly and returns at once. If not, the service navigates silently to a
 * warmup page and blocks the calling thread until SetBrowserWarmedUp signals the shared auto-reset
 * event, or until one minute passes. That event is the only state the two public methods share, so
 * SetBrowserWarmedUp has to run on another thread while WarmupWebBrowser waits.
 */
using System;
using System.Threading;
using NorveVia.UI.Core.Browser.Services.Warmup;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Core.Visuals.Warmup;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Platform.Services.Controls.Browser
{
    public sealed class WebBrowserWarmupService
    {
        private readonly IBrowserWarmupNavigation _warmupNavigation;
        private readonly IVisibleViewsController _visibilityProvider;
        /// <summary>
        /// Auto-reset, so each Set releases at most one wait; a Set with no waiter stays signaled
        /// and makes the next WaitOne return at once.
        /// </summary>
        private readonly EventWaitHandle _autoResetEvent = new AutoResetEvent(false);

        public WebBrowserWarmupService(IBrowserWarmupNavigation warmupNavigation, IVisibleViewsController visibilityProvider)
        {
            Guard.ArgumentIsNotNull(warmupNavigation);
            Guard.ArgumentIsNotNull(visibilityProvider);

            Trace.TraceInformation("Warmup service created");

            _warmupNavigation = warmupNavigation;
            _visibilityProvider = visibilityProvider;
        }

        public void SetBrowserWarmedUp()
        {
            Trace.TraceInformation("Warmup is completed");
            _autoResetEvent.Set();
        }

        public void WarmupWebBrowser()
        {
            // The visible-window path never touches the event, so a Set arriving then is left for
            // a later wait.
            if (_visibilityProvider.IsMainWindowVisible)
            {
                Trace.TraceInformation("Warmup WebBrowser");
                ProductBrowserWarmupService.Warmup();
                return;
            }

            Trace.TraceInformation("Navigate to browser silently");
            _warmupNavigation.ShowWarmupBrowserPage();

            // Returns true only if SetBrowserWarmedUp fired within the minute; on timeout it falls
            // through to the warning, and nothing is thrown or retried.
            if (_autoResetEvent.WaitOne(TimeSpan.FromMinutes(1)))
            {
                Trace.TraceInformation("Warmup is done");
                return;
            }

            Trace.TraceWarning("Warmup is not completed");
        }

        private static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.WebBrowser);
    }
}
