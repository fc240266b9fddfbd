/*
 * Chooses which captcha the user is shown and switches between captcha kinds while the challenge
 * runs. When a new WebView2 is available and an hCaptcha service with a site key is configured, an
 * hCaptcha source is created. Otherwise, or after hCaptcha reports an invalid-result or loading
 * error, a text-image captcha is supplied through the nested renewal controller. Every new source
 * is pushed through ChallengeChanged, and the hCaptcha source is reported before
 * ProvideCaptchaChallenge returns, so listeners must subscribe before calling it. CancelChallenge
 * cancels the shared token, which stops error handling for the hCaptcha source.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Browser;

using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Shared.Ucp.Services.CaptchaChallenge
{
    public sealed class CaptchaChallengeController : ICaptchaChallengeController
    {
        public CaptchaChallengeController(
            IWebViewBrowserInformationProvider webViewBrowserInformationProvider,
            ICaptchaController captchaController,
            UcpCaptchaParameters ucpCaptchaParameters,
            Func<string, CancellationToken, HCaptchaSource> hCaptchaSourceFactory)
        {
            _webViewBrowserInformationProvider = webViewBrowserInformationProvider.EnsureArgumentIsNotNull(nameof(webViewBrowserInformationProvider));
            _captchaController = captchaController.EnsureArgumentIsNotNull(nameof(captchaController));
            _ucpCaptchaParameters = ucpCaptchaParameters.EnsureArgumentIsNotNull(nameof(ucpCaptchaParameters));
            _hCaptchaSourceFactory = hCaptchaSourceFactory.EnsureArgumentIsNotNull(nameof(hCaptchaSourceFactory));
            _textImageCaptcha = ucpCaptchaParameters.TextImageCaptcha;
            _cancellationTokenSource = new CancellationTokenSource();
        }

        public event Action<ICaptchaChallengeSource> ChallengeChanged;

        /// <summary>
        /// The source is disposed right after cancelling, so this ends the controller's use of the
        /// token; a later hCaptcha request reading Token would hit ObjectDisposedException.
        /// </summary>
        public void CancelChallenge()
        {
            _cancellationTokenSource.Cancel();
            _cancellationTokenSource.Dispose();
        }

        public Task<ICaptchaChallengeSource> ProvideCaptchaChallenge()
        {
            if (_webViewBrowserInformationProvider.IsNewWebView2Available)
            {
                // SingleOrDefault gives null when no hCaptcha entry exists and throws when there
                // is more than one.
                CaptchaServiceSettings settings = _ucpCaptchaParameters.AvailableCaptchaServices
                                                                       .SingleOrDefault(settings => settings.Type == CaptchaType.hCaptcha);
                if (settings != null && !string.IsNullOrEmpty(settings.SiteKeyToken))
                {
                    var provideHCaptchaTask = new TaskCompletionSource<ICaptchaChallengeSource>();

                    CancellationToken token = _cancellationTokenSource.Token;
                    HCaptchaSource hCaptchaSource = _hCaptchaSourceFactory(settings.SiteKeyToken, token);
                    // Listeners learn of the hCaptcha source synchronously, before the returned
                    // task is handed back.
                    ReportChallengeChanged(hCaptchaSource);

                    // Error handling is attached as a continuation of the returned task, so it
                    // runs only after SetResult below has completed that task.
                    provideHCaptchaTask.Task.ContinueWith(t =>
                    {
                        if (token.IsCancellationRequested)
                        {
                            return;
                        }
                        hCaptchaSource.ErrorCodeChanged += OnHCaptchaError;
                        // An error already recorded before the subscription would raise no event,
                        // so it is replayed through the same handler.
                        if (hCaptchaSource.Error != UcpResultCode.Success)
                        {
                            OnHCaptchaError(hCaptchaSource, new ErrorDescription
                            {
                                ErrorCode = hCaptchaSource.Error,
                                Description = hCaptchaSource.ErrorDescription,
                            });
                        }
                        // When CancelChallenge fires the token, the handler is detached, so the
                        // cancelled hCaptcha source can no longer start a fallback.
                        token.Register(() => hCaptchaSource.ErrorCodeChanged -= OnHCaptchaError);
                    });

                    provideHCaptchaTask.SetResult(hCaptchaSource);
                    return provideHCaptchaTask.Task;
                }
            }

            return ProvideTextImageCaptcha();
        }

        public void SendToken(CaptchaType captchaType, string captchaToken)
        {
            _captchaController.SendCaptchaToken(captchaType, captchaToken);
        }

        /// <summary>
        /// Each call builds a new renewal controller, reports the resulting source through
        /// ChallengeChanged and also returns it.
        /// </summary>
        private Task<ICaptchaChallengeSource> ProvideTextImageCaptcha()
        {
            var renewController = new RenewTextImageCaptchaController(this);

            return renewController.GetTextImageCaptchaSource()
                                  .ContinueWith(t =>
                                  {
                                      TextImageCaptchaSource captchaSource = t.Result;
                                      ReportChallengeChanged(captchaSource);
                                      return (ICaptchaChallengeSource)captchaSource;
                                  });
        }

        /// <summary>
        /// Decides whether an hCaptcha error should replace hCaptcha with a text-image captcha.
        /// </summary>
        private void OnHCaptchaError(object sender, ErrorDescription error)
        {
            // A "rate-limited" description on a challenge that is already loaded is ignored. Every
            // other error goes on to the error-code check.
            if (sender is ICaptchaChallengeSource captchaChallenge &&
                (!(captchaChallenge.IsChallengeLoaded && error.Description == _rateLimitedError)))
            {
                // Only an invalid result or a loading failure triggers the fallback. Other codes
                // leave hCaptcha in place.
                var errors = new[] { UcpResultCode.CaptchaInvalidResult, UcpResultCode.CaptchaLoadingError };
                if (error.ErrorCode.In(errors))
                {
                    // The flag moves from 0 to 1 once, so only the first qualifying error swaps
                    // captchas, even when errors arrive on several threads.
                    if (Interlocked.CompareExchange(ref _hCaptchaReplaced, 1, 0) == 0)
                    {
                        // Null tells listeners that the hCaptcha source is withdrawn. The
                        // text-image source follows later through ChallengeChanged from
                        // ProvideTextImageCaptcha.
                        ReportChallengeChanged(null);
                        _ = ProvideTextImageCaptcha();
                    }
                }
            }
        }

        private void ReportChallengeChanged(ICaptchaChallengeSource captchaChallenge) => ChallengeChanged?.Invoke(captchaChallenge);

        /// <summary>
        /// Turns the callback-based renewal of ICaptchaController into a task. Whichever comes
        /// first completes the task: the initial captcha, OnCaptchaRenewed or
        /// OnCaptchaRenewalError. A second SetResult would throw.
        /// </summary>
        private sealed class RenewTextImageCaptchaController : ITextImageCaptchaRenewalCallback
        {
            public RenewTextImageCaptchaController(CaptchaChallengeController captchaChalengeController)
            {
                captchaChalengeController.EnsureArgumentIsNotNull(nameof(captchaChalengeController));

                _captchaController = captchaChalengeController._captchaController;
                _textImageCaptchaSourceTask = new TaskCompletionSource<TextImageCaptchaSource>();

                TextImageCaptcha initialCaptcha = captchaChalengeController._textImageCaptcha;
                // The captcha that came with the parameters is used only once. Clearing the field
                // makes later requests, such as the fallback from hCaptcha, ask for a fresh one.
                if (initialCaptcha?.HasCaptcha ?? false)
                {
                    captchaChalengeController._textImageCaptcha = null;
                    CreateTextImageCaptchaSource(initialCaptcha);
                }
                else
                {
                    _captchaController.RenewTextImageCaptcha(this);
                }
            }

            public Task<TextImageCaptchaSource> GetTextImageCaptchaSource() => _textImageCaptchaSourceTask.Task;

            void ITextImageCaptchaRenewalCallback.OnCaptchaRenewed(TextImageCaptcha newCaptcha)
            {
                CreateTextImageCaptchaSource(newCaptcha);
            }

            void ITextImageCaptchaRenewalCallback.OnCaptchaRenewalError(UcpResultCode error)
            {
                // A renewal failure still yields a source that carries the error code, so the task
                // completes with a result instead of faulting.
                _textImageCaptchaSourceTask.SetResult(new TextImageCaptchaSource(_captchaController, error));
            }

            private void CreateTextImageCaptchaSource(TextImageCaptcha newCaptcha)
            {
                _textImageCaptchaSourceTask.SetResult(new TextImageCaptchaSource(_captchaController, newCaptcha));
            }

            private readonly TaskCompletionSource<TextImageCaptchaSource> _textImageCaptchaSourceTask;
            private readonly ICaptchaController _captchaController;
        }

        /// <summary>
        /// Holds the initial text-image captcha until the first text-image request takes it and
        /// sets it to null.
        /// </summary>
        private TextImageCaptcha _textImageCaptcha;
        private const string _rateLimitedError = "rate-limited";
        private readonly CancellationTokenSource _cancellationTokenSource;
        private readonly IWebViewBrowserInformationProvider _webViewBrowserInformationProvider;
        private readonly ICaptchaController _captchaController;
        private readonly UcpCaptchaParameters _ucpCaptchaParameters;
        private readonly Func<string, CancellationToken, HCaptchaSource> _hCaptchaSourceFactory;
        /// <summary>
        /// Set to 1 by the first hCaptcha fallback and never reset.
        /// </summary>
        private int _hCaptchaReplaced = 0;
    }
}
