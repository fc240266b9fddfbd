/*
 * A WebBrowser control that holds back navigation and content loading until it has finished an
 * initial blank-page load. Prepare moves the state from NotReady to Initializing and navigates to
 * about:blank. The DocumentCompleted for that page calls SetReady, which locks down menus,
 * shortcuts and drag-drop, enables Refresh and completes _navigationQueue. TryNavigate and
 * SetContent attach continuations to that queue on the caller's synchronization context, so work
 * requested early runs once the control is ready. Failures go out through NavigationError, using
 * errors gathered by AddError to tell a filtered URL from a lost connection.
 */
namespace NorveVia.UI.Core.Browser
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Security.Permissions;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Forms;

    using ComObjects;

    using global::NorveVia.UI.Core.Browser.Services;
    using global::NorveVia.UI.Core.Browser.Services.Scheme;
    using global::NorveVia.UI.Core.Browser.Services.Scripting;
    using global::NorveVia.UI.Core.Browser.Services.StatusCodes;
    using global::NorveVia.UI.Core.Eka;
    using global::NorveVia.UI.Core.Events;
    using global::NorveVia.UI.Core.Log;
    using global::NorveVia.UI.Framework.Guards;
    using global::NorveVia.UI.Framework.IoC;
    using global::NorveVia.UI.Framework.Log;
    using global::NorveVia.UI.Framework.Weak;
    using WeakEventHandler = global::NorveVia.UI.Framework.Weak.WeakEventHandler;

    public abstract class SafeWebBrowser : WebBrowser
    {
        public const string BlankPageNavigate = "about:blank";

        protected static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.WebBrowser);

        private static readonly Uri BlankPageNavigateUri = new Uri(BlankPageNavigate);

        private enum State
        {
            NotReady = 0,
            Initializing,
            Ready
        }

        /// <summary>
        /// Only moves toward Ready: Prepare sets Initializing only from NotReady, and SetReady sets
        /// Ready.
        /// </summary>
        private volatile State _state;

        /// <summary>
        /// True until SetReady runs, so Refresh calls made before the first blank-page load
        /// completes are dropped.
        /// </summary>
        private bool _shouldIgnoreRefresh;
        private bool _isDisposed;

        private readonly ReentryGuard _reentryGuard;
        /// <summary>
        /// Completed by SetReady; continuations attached before that wait on it, and those attached
        /// afterwards are scheduled at once.
        /// </summary>
        private readonly TaskCompletionSource<bool> _navigationQueue;
        /// <summary>
        /// Holds errors passed to AddError since the last RaiseSuccess or RaiseError, both of which
        /// clear it.
        /// </summary>
        private readonly List<Services.Events.WebBrowserNavigationErrorEventArgs> _errors;

        /// <summary>
        /// Both services are resolved from ServiceLocator only on first Value access: the suppress
        /// service in Prepare, the scheme verifier when a queued navigation runs.
        /// </summary>
        private readonly Lazy<IBrowserScriptErrorsSuppressService> _scriptErrorsSuppressService;
        private readonly Lazy<IUriSchemeVerifier> _uriSchemeVerifier;

        private string _debugDocument;
        private Uri _debugUrl;
        /// <summary>
        /// Last URL handed to Navigate by RequestNavigate; Prepare in the Ready state navigates to
        /// it again.
        /// </summary>
        private Uri _url;

        public event DataEventHandler<WebConnection> NavigationError;

        public event DataEventHandler<Uri> NavigationCompleted;

        public ComWebBrowser ComWebBrowser { get; private set; }

        public SizeToContent ResizeMode { get; set; }

        protected SafeWebBrowser()
        {
            _state = State.NotReady;
            _shouldIgnoreRefresh = true;
            _reentryGuard = new ReentryGuard();
            _navigationQueue = new TaskCompletionSource<bool>();
            _errors = new List<Services.Events.WebBrowserNavigationErrorEventArgs>();

            _scriptErrorsSuppressService = new Lazy<IBrowserScriptErrorsSuppressService>(ServiceLocator.Instance.GetService<IBrowserScriptErrorsSuppressService>);
            _uriSchemeVerifier = new Lazy<IUriSchemeVerifier>(ServiceLocator.Instance.GetService<IUriSchemeVerifier>);
        }

        public virtual void Prepare()
        {
            try
            {
                if (_isDisposed)
                    return;

                // Each call adds another subscription, so later changes to the service's setting
                // are copied to ScriptErrorsSuppressed.
                Subscribe(_scriptErrorsSuppressService.Value);

                ScriptErrorsSuppressed = _scriptErrorsSuppressService.Value.SuppressScriptErrors;
                WebBrowserShortcutsEnabled = false;

                switch (_state)
                {
                    case State.NotReady:
                        Trace.TraceInformation("Start Initializing");
                        _state = State.Initializing;
                        // The DocumentCompleted for this blank page is what calls SetReady and
                        // releases the navigation queue.
                        Navigate(BlankPageNavigateUri);
                        break;
                    case State.Initializing:
                        Trace.TraceWarning("Initializing");
                        break;
                    case State.Ready:
                        Trace.TraceInformation("Refresh page");
                        // Re-issues the last requested URL; if none was ever navigated,
                        // TryNavigate only logs and returns.
                        TryNavigate(_url);
                        break;
                }
            }
            catch (Exception)
            {
                // суппрессим ошибку из Browser.Prepare() - следует вместо нее вызвать SetReady()
                SetReady();
            }
        }

        [PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
        public override void Refresh()
        {
            if (_shouldIgnoreRefresh)
            {
                Trace.TraceInformation("Refresh was ignored");
                return;
            }

            base.Refresh();
        }

        public void RequestStop()
        {
            if (_isDisposed)
                return;

            Trace.TraceInformation("Leave browsing");
            // Stop goes through the same reentry guard used by the Try getters and by
            // ComWebBrowser.
            SafeDo(Stop);
        }

        public Option<HtmlDocument> TryGetDocument()
        {
            return _reentryGuard.SafeGet(() => Document);
        }

        public Option<Uri> TryGetUrl()
        {
            return _reentryGuard.SafeGet(() => Url);
        }

        public void SetContent(string content)
        {
            // The text is not loaded until SetReady completes the queue, and even then the
            // continuation runs later on the captured context, so SetContent returns before
            // DocumentText changes.
            _navigationQueue
                .Task
                .ContinueWith(
                    t => LoadText(content),
                    TaskScheduler.FromCurrentSynchronizationContext());
        }

        public void TryNavigate(Uri uri)
        {
            if (uri == null)
            {
                Trace.TraceInformation("Content is missing");
                return;
            }

            Trace.TraceInformation("Start browsing");

            _navigationQueue
                .Task
                .ContinueWith(
                    t =>
                        {
                            // The scheme check runs when the continuation executes, not at the
                            // call; a disallowed scheme reports Unsecured without navigating.
                            if (!_uriSchemeVerifier.Value.IsSchemeAllowed(uri.Scheme))
                            {
                                RaiseError(WebConnection.Unsecured);
                                return;
                            }

                            RequestNavigate(uri);
                        },
                    TaskScheduler.FromCurrentSynchronizationContext());
        }

        protected virtual void OnDocumentCompleted(HtmlDocument document)
        {
            try
            {
                // Keeps the URL and full HTML of the last completed page for diagnostics; errors
                // while reading them go to the exception policy instead of escaping the event.
                _debugUrl = document?.Url;
                _debugDocument = document?.Body?.Parent?.OuterHtml;
            }
            catch (Exception e)
            {
                CommonExceptionPolicy.ProcessExceptionInView(e, null);
            }
        }

        protected override void AttachInterfaces(object nativeActiveXObject)
        {
            try
            {
                base.AttachInterfaces(nativeActiveXObject);

                // The wrapper gets this control's reentry guard, so COM commands and guarded
                // browser calls share one guard.
                if (nativeActiveXObject is ComInterfaces.IWebBrowser2 iwb2)
                    ComWebBrowser = new ComWebBrowser(iwb2, _reentryGuard);
                else
                    Trace.TraceWarning("IWebBrowser2 is unavailable");
            }
            catch (Exception e)
            {
                CommonExceptionPolicy.ProcessExceptionInView(e, null);
            }
        }

        protected override void DetachInterfaces()
        {
            base.DetachInterfaces();
            // Cleared after the base detach, so ComWebBrowser is null once the native object is
            // detached.
            ComWebBrowser = null;
        }

        private void Subscribe(IBrowserScriptErrorsSuppressService scriptErrorsSuppressService)
        {
            // The handler is wrapped by WeakEventHandler.Wrap, which is given a callback that
            // removes the wrapped handler from Changed.
            scriptErrorsSuppressService.Changed +=
                WeakEventHandler.Wrap(
                    ScriptErrorsSuppressChanged,
                    eh => scriptErrorsSuppressService.Changed -= eh);
        }

        private void ScriptErrorsSuppressChanged()
        {
            if (_isDisposed)
                return;

            ScriptErrorsSuppressed = _scriptErrorsSuppressService.Value.SuppressScriptErrors;
        }

        protected override void Dispose(bool disposing)
        {
            if (_isDisposed)
                return;

            Trace.TraceInformation("Browser is disposing. Navigation is aborted");

            if (disposing)
            {
                // Stop is requested only for explicit disposal and before _isDisposed is set,
                // because RequestStop returns early once the flag is true.
                RequestStop();
            }

            _isDisposed = true;
            base.Dispose(disposing);

            Trace.TraceInformation("Browser was disposed");
        }

        protected void RaiseSuccess(Uri uri)
        {
            _errors.Clear();
            NavigationCompleted?.Invoke(this, new DataEventArgs<Uri>(uri));
        }

        protected void RaiseError(Uri url, WebConnection status)
        {
            if (url != null && status == WebConnection.NoInternet)
            {
                 var isBlocked = _errors.Any(e => url.AbsoluteUri.Contains(e.Uri)
                                                  && e.HttpStatusCode == -2147467260);
                if (isBlocked)
                {
                    Trace.TraceInformation("Url was blocked by BrowserFilter");
                    RaiseError(WebConnection.Unsecured);
                    return;
                }
            }

            RaiseError(status);
        }

        protected void RaiseError(WebConnection status)
        {
            // Clearing here and in RaiseSuccess means the next attempt starts without errors from
            // the previous one.
            _errors.Clear();

            Trace.TraceWarning($"Failure: {status}");
            NavigationError?.Invoke(this, new DataEventArgs<WebConnection>(status));
        }

        private void ProcessDocumentCompleted(HtmlDocument document)
        {
            // While Initializing, the first completed page only finishes setup; the virtual
            // OnDocumentCompleted(HtmlDocument) is called only for pages loaded after Ready.
            switch (_state)
            {
                case State.Initializing:
                    SetReady();
                    break;
                case State.Ready:
                    OnDocumentCompleted(document);
                    break;
                default:
                    Trace.TraceInformation("Document completed");
                    break;
            }
        }

        protected void SafeDo(Action action)
        {
            _reentryGuard.SafeDo(action);
        }

        protected override void OnDocumentCompleted(WebBrowserDocumentCompletedEventArgs e)
        {
            Trace.TraceInformation($"Document is completed: {e.Url.GetLeftPart(UriPartial.Path)}");

            TryGetDocument()
                .Do(ProcessDocumentCompleted)
                .Otherwise(() => Trace.TraceWarning("No document"));

            try
            {
                // The base event is skipped once the control is disposed, and exceptions from its
                // handlers are routed to the exception policy.
                if (!IsDisposed)
                {
                    base.OnDocumentCompleted(e);
                }
            }
            catch (Exception exception)
            {
                CommonExceptionPolicy.ProcessExceptionInView(exception, null);
            }
        }

        private void SetReady()
        {
            try
            {
                // The inner catch only logs failures setting the lockdown properties; the finally
                // still sets Ready and releases the queue, so queued work is not held up by a
                // failed setup.
                try
                {
                    Trace.TraceInformation("Browser is ready");

                    IsWebBrowserContextMenuEnabled = false;
                    WebBrowserShortcutsEnabled = false;
                    AllowWebBrowserDrop = false;
                }
                catch (Exception exception)
                {
                    Trace.TraceInformation($"Suppress error: {exception.Message}");
                }
            }
            finally
            {
                _shouldIgnoreRefresh = false;
                _state = State.Ready;
                // TrySetResult does nothing if the queue was already released by an earlier SetReady.
                _navigationQueue.TrySetResult(true);
            }
        }

        private void LoadText(string html)
        {
            try
            {
                if (_isDisposed)
                    return;

                Trace.TraceInformation("Show html");
                DocumentText = html;
            }
            catch (Exception e)
            {
                Trace.TraceInformation($"Stream not loaded: {e.Message}");
                // Here NavigationError is raised with null event data, so subscribers must handle
                // a null argument.
                NavigationError?.Invoke(this, null);
            }
        }

        /// <summary>
        /// Derived classes record navigation errors here so the next RaiseError(Uri, WebConnection)
        /// can check them.
        /// </summary>
        protected void AddError(Services.Events.WebBrowserNavigationErrorEventArgs error)
        {
            _errors.Add(error);
        }

        private void RequestNavigate(Uri url)
        {
            if (_isDisposed)
                return;

            try
            {
                Trace.TraceInformation($"Navigate: {url.GetLeftPart(UriPartial.Path)}");
                // Stored before Navigate, so a later Prepare retries this URL even if Navigate
                // threw; a throw is reported as NoInternet.
                _url = url;
                Navigate(url);
            }
            catch (Exception)
            {
                RaiseError(WebConnection.NoInternet);
            }
        }
    }
}
