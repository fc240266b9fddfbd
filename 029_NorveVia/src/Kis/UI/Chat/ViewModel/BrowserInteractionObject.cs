/*
 * View model for a browser popup. It keeps the browser control once that control reports loaded,
 * and then starts navigation: the title is cleared, a 10-second timer is started that flags a long
 * operation, and back navigation on the shared controller is disabled after its previous state is
 * saved. The page-loaded and page-failed callbacks stop that timer, and a successful load sets
 * back navigation from the page's history. Stopping navigation restores the saved back state and
 * drops the browser reference. Close and the close-button command both stop navigation and then
 * raise Closed.
 */
using System;
using System.Windows.Input;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.UI.Core.Browser;
using NorveVia.UI.Core.Browser.ControlOptions;
using NorveVia.UI.Core.Browser.ScriptingCommands;
using NorveVia.UI.Core.Browser.Services.StatusCodes;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Core.Visuals.Controls.Browser;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Timers;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kis.UI.Chat.ViewModel
{
    public class BrowserInteractionObject : InteractionObject, IBrowserPopupViewModel, IPageLoadedCallback, IPageNavigationCallback
    {
        private string _title;

        private bool _isLongOperation;

        private bool _isCloseRequested;

        private ITimer _longOperationTimer;

        /// <summary>
        /// Back-navigation state captured in StartNavigation just before it is forced off, and
        /// written back in StopNavigation; it stays false until the first start.
        /// </summary>
        private bool _originalBackNavigationState;

        protected readonly MainWindowNavigationController NavigationController;

        public BrowserInteractionObject(ContentProvider uriProvider, BaseCommandHandler commandHandler,
                                        BrowserControlOptionsFactory browserOptionsFactory,
                                        MainWindowNavigationController navigationController) : base("Chat")
        {
            Guard.ArgumentIsNotNull(uriProvider);
            Guard.ArgumentIsNotNull(commandHandler);
            Guard.ArgumentIsNotNull(browserOptionsFactory);
            Guard.ArgumentIsNotNull(navigationController);

            UriProvider = uriProvider;
            // The same instance is passed twice because it implements both the page-loaded and the
            // page-navigation callback interfaces.
            BrowserOptions = browserOptionsFactory.CreateBrowserControlOptions(commandHandler, this, this, false);
            OnBrowserLoadedCommand = new DelegateCommand<BrowserControl>(OnBrowserLoaded);
            CloseButtonCommand = new DelegateCommand(OnClosedByUser);

            NavigationController = navigationController;
        }

        public ContentProvider UriProvider { get; }

        public BrowserControlOptions BrowserOptions { get; }

        public ICommand OnBrowserLoadedCommand { get; }

        public ICommand CloseButtonCommand { get; }

        public event Action Closed;

        public string Title
        {
            get => _title;

            set
            {
                // Assigning equal text returns early, so there is no change notification or log
                // entry; null equals null, so clearing an already empty title is silent too.
                if (string.Equals(_title, value, StringComparison.CurrentCulture))
                {
                    return;
                }

                _title = value;
                RaisePropertyChanged(nameof(Title));
                Tracer.TraceInformation($"Page title: '{value}'");
            }
        }

        public bool IsLongOperation
        {
            get => _isLongOperation;

            private set
            {
                if (_isLongOperation == value)
                {
                    return;
                }

                _isLongOperation = value;
                RaisePropertyChanged(nameof(IsLongOperation));
                Tracer.TraceInformation($"Is long operation: {value}");
            }
        }

        public bool IsCloseRequested
        {
            get => _isCloseRequested;

            // Close reads this flag as a one-shot guard.
            protected set
            {
                if (_isCloseRequested == value)
                {
                    return;
                }

                _isCloseRequested = value;
                RaisePropertyChanged(nameof(IsCloseRequested));
                Tracer.TraceInformation($"Is close requested: {value}");
            }
        }

        protected BrowserControl Browser { get; private set; }

        public virtual void PageLoadedSuccessfully(Uri uri, bool canGoBack)
        {
            Tracer.TraceInformation($"Page loaded successfully: {uri}");
            _longOperationTimer?.Stop();
            // From the first successful load onward, the controller follows the page's own history
            // instead of the false that StartNavigation set.
            NavigationController.IsNavigationBackEnabled = canGoBack;
        }

        public virtual void PageLoadFailed(WebConnection webConnection)
        {
            Tracer.TraceInformation($"Page load failed: {webConnection}");
            _longOperationTimer?.Stop();
        }

        public virtual void PageNavigationRequested(Uri uri, out bool isAllowed)
        {
            Guard.ArgumentIsNotNull(uri, nameof(uri));
            // Every non-null URI is allowed here; subclasses can override this to refuse some.
            isAllowed = true;
            Tracer.TraceInformation($"Page navigation requested: {uri}");
        }

        protected virtual void StartNavigation()
        {
            Title = null;
            IsLongOperation = false;
            // A fresh timer is created on each start; if neither load callback stops it within 10
            // seconds, OnLongOperation sets IsLongOperation.
            _longOperationTimer = TimerFactory.CreateOnUi(OnLongOperation, TimeSpan.FromSeconds(10));
            _longOperationTimer.Start(reset: true);
            // Saved before being forced to false, so StopNavigation can put the controller back as
            // it was before this popup began navigating.
            _originalBackNavigationState = NavigationController.IsNavigationBackEnabled;
            NavigationController.IsNavigationBackEnabled = false;
            Tracer.TraceInformation($"Start navigation: '{UriProvider.StartUri.GetLeftPart(UriPartial.Path)}'");
        }

        protected virtual void StopNavigation()
        {
            Tracer.TraceInformation("Stop navigation");
            _longOperationTimer?.Stop();
            NavigationController.IsNavigationBackEnabled = _originalBackNavigationState;
            // After this, subclasses see a null Browser until OnBrowserLoaded runs again.
            Browser = null;
        }

        protected void Close()
        {
            // A second Close returns here, so StopNavigation and Closed run at most once through
            // this path.
            if (IsCloseRequested)
            {
                return;
            }

            Tracer.TraceInformation("Close popup");
            IsCloseRequested = true;
            StopNavigation();
            Closed?.Invoke();
        }

        protected virtual void OnBrowserLoaded(BrowserControl browser)
        {
            Guard.ArgumentIsNotNull(browser);
            Browser = browser;
            Tracer.TraceInformation("Browser is loaded");
            StartNavigation();
        }

        protected virtual void OnClosedByUser()
        {
            Tracer.TraceInformation("Popup closed by user");
            StopNavigation();
            Closed?.Invoke();
        }

        private void OnLongOperation()
        {
            IsLongOperation = true;
            // The timer is stopped after its first tick, so the flag rises once per navigation;
            // only the next StartNavigation clears it.
            _longOperationTimer.Stop();
        }
    }
}
