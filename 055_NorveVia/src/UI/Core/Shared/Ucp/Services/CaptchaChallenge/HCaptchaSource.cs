/*
 * Hosts an hCaptcha challenge inside an Edge browser control and exposes its state, errors and
 * tokens to bindings and event subscribers. The constructor builds a nested client from the
 * injected browser factory and load timeout, and starts verification at once on a worker task.
 * Each verification round owns a token wait, a timeout source and a cleanup continuation. Browser
 * events complete the wait, mark the captcha loaded or report errors, and an expired token starts
 * a new round once the previous cleanup has run. When a loaded captcha is cancelled, the live
 * browser is swapped for a bitmap snapshot of itself.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Browser;
using NorveVia.UI.Core.Shared.Ucp.Services.CaptchaChallenge;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Times;
using NorveVia.UI.Core.Visuals.Controls.Browser;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Extensions;
using NorveVia.UI.Framework.UiKit.Windows;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace NorveVia.UI.Core.Shared.Ucp.Services.CaptchaChallenge
{
    [UiEventStatistics]
    public sealed class HCaptchaSource : CaptchaSourceBase, ICaptchaChallengeSource
    {
        /// <summary>
        /// The factory provider receives the site key and this source's tracer. The timeout read
        /// from the times provider only takes effect once a page load arms it. Verification is
        /// started on a worker task before the constructor returns.
        /// </summary>
        public HCaptchaSource(string siteKey, CancellationToken cancellationToken, Func<string, ComponentTracer, HCaptchaBrowserFactory> hCaptchaBrowserFactoryProvider, ITimesProvider timesProvider)
            : base("HCaptchaClient")
        {
            var client = new HCaptchaClient(
                this,
                Guard.EnsureArgumentIsNotNull(hCaptchaBrowserFactoryProvider).Invoke(siteKey, Tracer),
                Guard.EnsureArgumentIsNotNull(timesProvider).GetTimeSpan(TimeId.HCaptchaApiLoadTimeout),
                Tracer);

            // The brush is only stored here and is read when a page finishes loading to colour the
            // HTML body, so a later change does not reach a page that has already loaded. Null
            // brushes are refused by the can-execute check, which keeps the white default.
            SetBackgroundColorCommand = new DelegateCommand<SolidColorBrush>(
                backgroundBrush => { _brush = backgroundBrush; },
                backgroundBrush => backgroundBrush is not null);

            client.StartVerifyCaptchaAsync(cancellationToken);
        }

        /// <summary>
        /// Stays Success until OnErrorChanged records a timeout, cancellation or widget error, and
        /// nothing here sets it back.
        /// </summary>
        public UcpResultCode Error { get; private set; } = UcpResultCode.Success;
        
        public bool IsBrowserCreated { get; private set; } = false;

        public event EventHandler? ChallengeLoaded;

        public event EventHandler<ErrorDescription>? ErrorCodeChanged;

        public event EventHandler<string>? TokenReceived;

        public event EventHandler? CaptchaRenewRequested;

        public bool IsChallengeLoaded => IsCaptchaLoaded;

        public bool IsCaptchaLoaded
        {
            get => _isCaptchaLoaded;
            // ChallengeLoaded is raised only when the value becomes true. IsChallengeLoaded
            // mirrors this property, so its change notification is raised from the same callback.
            private set => SetProperty(ref _isCaptchaLoaded, value, () => 
            {
                RaisePropertyChanged(nameof(IsChallengeLoaded));
                if (_isCaptchaLoaded)
                    ChallengeLoaded?.Invoke(this, EventArgs.Empty);
            });
        }

        public string ErrorDescription { get; private set; }

        public CaptchaType Type => CaptchaType.hCaptcha;

        public ContentControl EdgeBrowserControl
        {
            get => _contentControl;
            // The callback adopts a BrowserControl only when no browser is tracked, and accepts
            // other content (the snapshot image) only while the browser is still tracked. Callers
            // therefore clear _edgeWebBrowserControl after installing the image, but before
            // installing null.
            private set => SetProperty(ref _contentControl, value, () =>
            {
                if (_contentControl is BrowserControl browserControl)
                {
                    Guard.IsNull(_edgeWebBrowserControl);
                    _edgeWebBrowserControl = browserControl;

                    Tracer.TraceInformation($"Inserting {nameof(EdgeBrowserControl)} into visual tree");
                }
                else if (_contentControl is not null)
                {
                    Guard.IsNotNull(_edgeWebBrowserControl);
                    Tracer.TraceInformation($"{nameof(EdgeBrowserControl)} replaced by image");
                }
                else
                {
                    Tracer.TraceInformation($"{nameof(EdgeBrowserControl)} property is set to {_contentControl?.GetType().Name ?? "<NULL>"}");
                }

                // IsBrowserCreated also stays true while the content is the snapshot image, so
                // later rounds do not create a second browser.
                IsBrowserCreated = _contentControl is not null;
                RaisePropertyChanged(nameof(IsBrowserCreated));
            });
        }

        public ICommand SetBackgroundColorCommand { get; private set; }

        /// <summary>
        /// Updates both error properties with one notification, then raises ErrorCodeChanged with
        /// the same pair. It is reached from the timeout and cancellation callbacks as well as from
        /// the factory's error event.
        /// </summary>
        private void OnErrorChanged(UcpResultCode errorCode, string desciption)
        {
            Error = errorCode;
            ErrorDescription = desciption;
            RaisePropertyChanged(nameof(Error), nameof(ErrorDescription));

            ErrorCodeChanged?.Invoke(this, new ErrorDescription()
            {
                ErrorCode = errorCode,
                Description = desciption
            });
        }

        private sealed class HCaptchaClient
        {
            /// <summary>
            /// Non-null only while a round is running: it is created at the start of the round,
            /// then disposed and cleared by that round's cleanup continuation under _lock. The
            /// Guard at the start of a round requires the previous round to have finished this
            /// cleanup.
            /// </summary>
            private CancellationTokenSource? _timeoutGuard;
            
            private readonly TimeSpan _loadCaptchaApiTimeout;
            private readonly HCaptchaSource _hCaptchaSource;
            private readonly HCaptchaBrowserFactory _hCaptchaBrowserFactory;
            private readonly ComponentTracer _tracer;
            /// <summary>
            /// Serialises access to _timeoutGuard between the cleanup continuation and the
            /// page-loaded and rendered handlers, so those handlers see either a live source or
            /// null.
            /// </summary>
            private object _lock = new object();
            /// <summary>
            /// Holds the current round's token wait. The token handler is attached only once and
            /// reads the wait from this field, so a token completes whichever round is active.
            /// </summary>
            private TaskCompletionSource<string>? _tokenWaiterTask;
            private Task? _tokenRecievedCleanupTask;

            /// <summary>
            /// Reset on each page load; the rendered handler subtracts it to trace how long loading
            /// took.
            /// </summary>
            private DateTime _startLoadTime = DateTime.Now;

            public HCaptchaClient(HCaptchaSource hCaptchaSource, HCaptchaBrowserFactory hCaptchaBrowserFactory, TimeSpan loadCaptchaApiTimeout, ComponentTracer tracer)
            {
                _hCaptchaSource = Guard.EnsureArgumentIsNotNull(hCaptchaSource);
                _hCaptchaBrowserFactory = Guard.EnsureArgumentIsNotNull(hCaptchaBrowserFactory);
                _loadCaptchaApiTimeout = loadCaptchaApiTimeout;
                _tracer = Guard.EnsureArgumentIsNotNull(tracer);
            }

            /// <summary>
            /// Each call starts one verification round on a worker task and returns immediately.
            /// The token-expired handler calls it again to start the next round.
            /// </summary>
            public void StartVerifyCaptchaAsync(CancellationToken cancellationToken)
            {
                Task.Run(() =>
                {
                    _tracer.TraceInformation("hCaptcha verification was requested");
                    var tokenWaiterTask = new TaskCompletionSource<string>();
                    _tokenWaiterTask = tokenWaiterTask;

                    Guard.ArgumentIsNull(_timeoutGuard);
                    _timeoutGuard = new CancellationTokenSource();
                    // The timeout source is only armed by RestartTimeoutGuard when the page loads,
                    // so a page that never loads raises no timeout; once armed, firing cancels the
                    // token wait, hides the browser and reports CaptchaLoadingError.
                    _timeoutGuard.Token.Register(() =>
                    {
                        // TrySetCanceled decides the race: whichever of timeout, external
                        // cancellation or token arrival completes the wait first wins, and the
                        // others do nothing.
                        if (tokenWaiterTask.TrySetCanceled())
                        {
                            _tracer.TraceInformation($"hCaptcha API is not loaded during {_loadCaptchaApiTimeout} timeout");
                            // The timeout fires on a timer thread, so the browser is disposed on
                            // the UI thread.
                            var timedOutBrowserControl = _hCaptchaSource._edgeWebBrowserControl;
                            _hCaptchaSource._edgeWebBrowserControl = null;
                            _hCaptchaSource.EdgeBrowserControl = null;
                            Executers.InUiAsync(() => timedOutBrowserControl?.Dispose());

                            _hCaptchaSource.OnErrorChanged(UcpResultCode.CaptchaLoadingError, $"{UcpResultCode.CaptchaLoadingError}");
                        }
                    });
                    // If the token is already cancelled, Register runs this callback
                    // synchronously. The wait is then complete before the browser-creation check
                    // below, so no browser is created.
                    var externalCancellationTokenRegistration = cancellationToken.Register(() =>
                    {
                        if (tokenWaiterTask.TrySetCanceled())
                        {
                            _tracer.TraceInformation("hCaptcha verification was cancelled");

                            _hCaptchaSource.OnErrorChanged(UcpResultCode.OperationCanceled, string.Empty);
                            // A captcha that has already rendered keeps its browser, so the
                            // cleanup continuation can snapshot it instead of discarding it.
                            if (_hCaptchaSource.IsCaptchaLoaded is false)
                            {
                                _tracer.TraceInformation($"hCaptcha is not loaded, disposing web browser");
                                _hCaptchaSource._edgeWebBrowserControl?.Dispose();
                                _hCaptchaSource._edgeWebBrowserControl = null;
                                _hCaptchaSource.EdgeBrowserControl = null;
                            }
                        }
                    });
                    // Runs once per round after the wait completes in any way, whether by token,
                    // timeout or cancellation.
                    var tokenRecievedCleanupTask = tokenWaiterTask.Task.ContinueWith((t) =>
                    {
                        lock (_lock)
                        {
                            // Disposing under the lock stops the rendered and page-loaded handlers
                            // from reaching the source, and clearing the field lets the next round
                            // pass its Guard.
                            _timeoutGuard.Dispose();
                            _timeoutGuard = null;
                        }
                        // The wait is over, so the cancellation callback registered above is no
                        // longer needed.
                        externalCancellationTokenRegistration.Dispose();

                        BrowserControl? browserControl;
                        if (t.IsCanceled && _hCaptchaSource.IsCaptchaLoaded && (browserControl = _hCaptchaSource._edgeWebBrowserControl) is not null)
                        {
                            // Request widget size measuring manualy. 
                            // Widget size measuring should be initiated to fix JS widget layout issue during display it via .Net WebView2.
                            // Once widget layout was fixed widget display may be stopped.
                            Executers.InUiAsync(() => browserControl.InvokeScriptFunction("reportWidgetSize()", null, true));
                        }

                        // Re-registers the external token for what follows the round: a
                        // cancellation replaces the browser with a snapshot 750 ms later. If the
                        // token is already cancelled, the callback runs at once. For example,
                        // cancelling a loaded captcha first queues reportWidgetSize() and then
                        // takes the snapshot about 750 ms later.
                        externalCancellationTokenRegistration = cancellationToken.Register(() =>
                        {
                            var waitUntilReplaceEdgeBrowserControlByImage = TimeSpan.FromMilliseconds(750);

                            Task.Delay(waitUntilReplaceEdgeBrowserControlByImage).ContinueWith(_ => ReplaceEdgeBrowserControlByImage());
                        });
                    });
                    _tokenRecievedCleanupTask = tokenRecievedCleanupTask;

                    // Event handlers and the browser are created only on the first round; restarts
                    // after token expiry reuse the existing browser, whose handlers read the current
                    // round's token wait and cleanup from fields and keep the first round's
                    // cancellation token.
                    if (tokenWaiterTask.Task.IsCompleted is false && _hCaptchaSource.IsBrowserCreated is false)
                    {
                        EdgeBrowserControlBase? browserControl = null;

                        // Completed once the page body has been coloured. The rendered handler
                        // waits on it, so IsCaptchaLoaded is set only after the colour is applied.
                        var htmlBodyColorDefinedTask = new TaskCompletionSource();

                        _hCaptchaBrowserFactory.PageLoaded += () =>
                        {
                            // Arms the load timeout at this point, so the timeout covers the time
                            // from page load to render.
                            RestartTimeoutGuard(_loadCaptchaApiTimeout);

                            Executers.InUiAsync(() => browserControl.SetHtmlBodyColor(_hCaptchaSource._brush.Color, () => htmlBodyColorDefinedTask.SetResult()));
                        };
                        _hCaptchaBrowserFactory.CaptchaRendered += () =>
                        {
                            bool isStarted = true;
                            lock (_lock)
                            {
                                // TryReset disarms a pending CancelAfter and returns false if the
                                // timeout has already fired. A null field, meaning the round has
                                // been cleaned up, also yields false. In either case the captcha
                                // is not marked loaded.
                                isStarted = _timeoutGuard?.TryReset() ?? false;
                            }
                            if (isStarted)
                            {
                                htmlBodyColorDefinedTask.Task.ContinueOnUi(() =>
                                {
                                    var duration = DateTime.Now - _startLoadTime;

                                    _tracer.TraceInformation($"hCaptcha loaded for {duration.TotalSeconds} seconds");
                                    _hCaptchaSource.IsCaptchaLoaded = true;
                                }, DispatcherPriority.Background, true);
                            }
                        };
                        _hCaptchaBrowserFactory.ErrorOccurred += (string errorCode) => _hCaptchaSource.OnErrorChanged(UcpResultCode.CaptchaInvalidResult, errorCode);
                        _hCaptchaBrowserFactory.TokenReceived += token =>
                        {
                            _hCaptchaSource.TokenReceived?.Invoke(_hCaptchaSource, token);

                            _tracer.TraceInformation("Marking captcha verification task as completed");
                            // The token event is raised before the wait completes, and even when
                            // the wait was already cancelled; only this warning tells the two
                            // cases apart.
                            if (_tokenWaiterTask?.TrySetResult(token) is false)
                            {
                                _tracer.TraceWarning("Token was received but task has been cancelled already");
                            }
                        };
                        _hCaptchaBrowserFactory.TokenExpired += () =>
                        {
                            if (cancellationToken.IsCancellationRequested is false)
                            {
                                // Subscribers receive an empty string in place of the expired
                                // token.
                                _hCaptchaSource.TokenReceived?.Invoke(_hCaptchaSource, string.Empty);

                                (_tokenRecievedCleanupTask ?? tokenRecievedCleanupTask).ContinueWith(_ =>
                                {
                                    externalCancellationTokenRegistration.Dispose();
                                    // The next round starts only after the current round's cleanup
                                    // has disposed and cleared _timeoutGuard, which the Guard at
                                    // the start of StartVerifyCaptchaAsync requires.
                                    StartVerifyCaptchaAsync(cancellationToken);
                                });
                            }
                        };
                        _hCaptchaBrowserFactory.CaptchaRenewRequested += () => { _hCaptchaSource.CaptchaRenewRequested?.Invoke(_hCaptchaSource, EventArgs.Empty); };

                        // The handlers above capture browserControl before it is assigned here;
                        // PageLoaded reads it only when the page loads. Only the assignment to
                        // EdgeBrowserControl is marshalled to the UI thread.
                        browserControl = _hCaptchaBrowserFactory.CreateHCaptchaEdgeBrowser();
                        Executers.InUiAsync(() => _hCaptchaSource.EdgeBrowserControl = browserControl);
                    }
                });
            }

            private void ReplaceEdgeBrowserControlByImage()
            {
                // Read once when the delayed call fires. If a timeout or cancellation has already
                // cleared the field, nothing is replaced.
                var browserControl = _hCaptchaSource._edgeWebBrowserControl;

                if (browserControl is not null)
                {
                    Executers.InUiAsync(() =>
                    {
                        var window = browserControl.FindVisualParent<Window>();
                        Dpi dpi;

                        // Without a parent window or a known DPI, the browser is left in place and
                        // is not disposed.
                        if (window is not null && (dpi = WindowScreenMonitoringService.GetInstance(window).WindowDpi) is not null)
                        {
                            var width = (int)browserControl.RenderSize.Width;
                            var height = (int)browserControl.RenderSize.Height;

                            // The bitmap is sized in device pixels: a 300 x 150 control at 144 DPI
                            // gives 450 x 225 pixels, while the Image keeps the 300 x 150 layout
                            // size.
                            var rtb = new RenderTargetBitmap((int)(width * dpi.X / 96), (int)(height * dpi.Y / 96), dpi.X, dpi.Y, PixelFormats.Default);
                            rtb.Render(browserControl);

                            _hCaptchaSource.EdgeBrowserControl = new ContentControl()
                            {
                                Content = new Image()
                                {
                                    Source = BitmapFrame.Create(rtb),
                                    Width = width,
                                    Height = height
                                }
                            };

                            // The image is installed before the field is cleared, because the
                            // EdgeBrowserControl setter requires the browser to still be tracked
                            // when non-browser content is set.
                            browserControl.Dispose();
                            _hCaptchaSource._edgeWebBrowserControl = null;
                        }
                    });
                }
            }

            private void RestartTimeoutGuard(TimeSpan timeoutDelay)
            {
                lock (_lock)
                {
                    _startLoadTime = DateTime.Now;
                    // CancelAfter replaces any earlier pending delay, so each page load restarts
                    // the full timeout. With no active round the null check skips it.
                    _timeoutGuard?.CancelAfter(timeoutDelay);
                }
            }
        }

        /// <summary>
        /// The live browser, kept apart from the displayed content. It is null before creation and
        /// after disposal by timeout, cancellation or snapshot.
        /// </summary>
        private BrowserControl? _edgeWebBrowserControl;
        private ContentControl _contentControl;

        /// <summary>
        /// The default used for the page body colour when SetBackgroundColorCommand has not run
        /// before the page loads.
        /// </summary>
        private SolidColorBrush _brush = Brushes.White;

        private bool _isCaptchaLoaded = false;
    }
}
