/*
 * Chooses which captcha challenge the user sees and switches it when needed.
 * ProvideCaptchaChallenge uses an hCaptcha source when the newer WebView2 is available and the
 * parameters hold an hCaptcha entry with a site key. Otherwise it falls back to a text-image
 * captcha built by the nested renewal helper. Every new or cleared challenge is announced through
 * ChallengeChanged, so listeners also follow switches made after the returned task has completed.
 * A loading or invalid-result error from hCaptcha swaps in the text-image captcha once per
 * controller, and CancelChallenge stops that error handling by cancelling the token shared with
 * the hCaptcha source.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using NorveVia.UI.Core.Browser;
using NorveVia.UI.Core.Shared.Ucp.Extensions;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.Platform.NativeInterop.Eka.Ucp;

namespace NorveVia.UI.Core.Shared.Ucp.Services.CaptchaChallenge;

public sealed class CaptchaChallengeController : ICaptchaChallengeController
{
    public CaptchaChallengeController(
        IWebViewBrowserInformationProvider webViewBrowserInformationProvider,
        ICaptchaController captchaController,
        UcpCaptchaParameters ucpCaptchaParameters,
        Func<string, CancellationToken, HCaptchaSource> hCaptchaSourceFactory)
    {
        _webViewBrowserInformationProvider = Guard.EnsureArgumentIsNotNull(webViewBrowserInformationProvider);
        _captchaController = Guard.EnsureArgumentIsNotNull(captchaController);
        _ucpCaptchaParameters = Guard.EnsureArgumentIsNotNull(ucpCaptchaParameters);
        _hCaptchaSourceFactory = Guard.EnsureArgumentIsNotNull(hCaptchaSourceFactory);

        _textImageCaptcha = ucpCaptchaParameters.TextImageCaptcha;
        // One token source serves the controller's whole life: it is handed to each hCaptcha
        // source, and cancelling it unhooks the error handlers.
        _cancellationTokenSource = new CancellationTokenSource();
    }

    public void CancelChallenge()
    {
        // Cancelling before disposing lets registered callbacks run first, such as the one that
        // removes the ErrorCodeChanged handler.
        _cancellationTokenSource.Cancel();
        _cancellationTokenSource.Dispose();
    }

    public Task<ICaptchaChallengeSource> ProvideCaptchaChallenge()
    {
        // hCaptcha needs both conditions: the newer WebView2 must be available, and the settings
        // must name an hCaptcha service with a non-empty site key. If either is missing, control
        // falls through to the text-image captcha.
        if (_webViewBrowserInformationProvider.IsNewWebView2Available)
        {
            // SingleOrDefault yields null when there is no hCaptcha entry and throws when there is
            // more than one.
            var captchaSettings = _ucpCaptchaParameters.AvailableCaptchaServices
                .SingleOrDefault(settings => settings.Type == CaptchaType.hCaptcha);

            if (captchaSettings != null
                && !string.IsNullOrEmpty(captchaSettings.SiteKeyToken))
            {
                var captchaTaskSource = new TaskCompletionSource<ICaptchaChallengeSource>();
                var cancellationToken = _cancellationTokenSource.Token;
                var hCaptchaSource =
                    _hCaptchaSourceFactory.Invoke(captchaSettings.SiteKeyToken, cancellationToken);
                // Listeners learn about the hCaptcha source at once, before the returned task is
                // even completed.
                ReportChallengeChanged(hCaptchaSource);
                // The continuation is attached before SetResult so that error wiring runs once the
                // task completes. It skips all wiring when the challenge was already cancelled, so
                // a cancelled source never gets a handler.
                captchaTaskSource.Task.ContinueWith(t =>
                {
                    if (cancellationToken.IsCancellationRequested)
                    {
                        return;
                    }
                    hCaptchaSource.ErrorCodeChanged += OnHCaptchaError;

                    // An error recorded before the handler was attached would raise no event, so
                    // it is replayed here. For example, a source already holding
                    // CaptchaLoadingError triggers the text-image fallback immediately.
                    if (hCaptchaSource.Error != UcpResultCode.Success)
                    {
                        OnHCaptchaError(hCaptchaSource, new ErrorDescription
                        {
                            ErrorCode = hCaptchaSource.Error,
                            Description = hCaptchaSource.ErrorDescription
                        });
                    }

                    // Unsubscribes on cancellation. If the token is already cancelled by this
                    // point, Register runs the removal at once.
                    cancellationToken.Register(
                        () => hCaptchaSource.ErrorCodeChanged -= OnHCaptchaError);
                });
                captchaTaskSource.SetResult(hCaptchaSource);

                return captchaTaskSource.Task;
            }
        }

        return ProvideTextImageCaptcha();
    }

    public void SendToken(CaptchaType captchaType, string captchaToken)
    {
        _captchaController.SendCaptchaToken(captchaType, captchaToken);
    }

    /// <summary>
    /// Each call builds a fresh helper. The helper's task is only ever completed with SetResult, so
    /// t.Result yields either a captcha or an error-carrying source.
    /// </summary>
    private Task<ICaptchaChallengeSource> ProvideTextImageCaptcha()
    {
        var renewTextImageCaptchaController = new RenewTextImageCaptchaController(this);
        return renewTextImageCaptchaController.GetTextImageCaptchaSource()
            .ContinueWith(t =>
            {
                var captcha = t.Result;
                ReportChallengeChanged(captcha);
                return (ICaptchaChallengeSource)captcha;
            });
    }

    /// <summary>
    /// Handles hCaptcha errors, whether raised by the source's event or replayed from the
    /// continuation above.
    /// </summary>
    private void OnHCaptchaError(object sender, ErrorDescription error)
    {
        if (sender is ICaptchaChallengeSource captchaChallenge)
        {
            // A rate-limited report on a challenge that has already loaded is ignored, which keeps
            // the visible hCaptcha in place.
            if (captchaChallenge.IsChallengeLoaded
                && error.Description == _rateLimitedError)
            {
                return;
            }

            if (error.ErrorCode.In(
                    UcpResultCode.CaptchaLoadingError,
                    UcpResultCode.CaptchaInvalidResult))
            {
                // The flag moves from 0 to 1 only once, so repeated or concurrent errors replace
                // hCaptcha a single time and later errors are dropped.
                if (Interlocked.CompareExchange(ref _hCaptchaReplaced, 1, 0) == 0)
                {
                    // Reporting null first tells listeners the hCaptcha is gone. The text-image
                    // task is not awaited; its result reaches listeners through ChallengeChanged.
                    ReportChallengeChanged(null);
                    ProvideTextImageCaptcha();
                }
            }
        }
    }

    public event Action<ICaptchaChallengeSource> ChallengeChanged;

    private void ReportChallengeChanged(ICaptchaChallengeSource captchaChallenge)
    {
        ChallengeChanged?.Invoke(captchaChallenge);
    }

    /// <summary>
    /// Holds the initial text-image captcha from the parameters. The first renewal helper that
    /// finds it populated consumes it and sets it to null.
    /// </summary>
    private TextImageCaptcha _textImageCaptcha;

    /// <summary>
    /// Produces one text-image captcha source per instance. It reuses the controller's pending
    /// captcha if there is one; otherwise it asks the captcha controller to renew and completes its
    /// task from the callback.
    /// </summary>
    private sealed class RenewTextImageCaptchaController : ITextImageCaptchaRenewalCallback
    {
        public RenewTextImageCaptchaController(CaptchaChallengeController captchaChalengeController)
        {
            Guard.EnsureArgumentIsNotNull(captchaChalengeController);
            _captchaController = captchaChalengeController._captchaController;
            _textImageCaptchaSourceTask = new TaskCompletionSource<TextImageCaptchaSource>();

            var textImageCaptcha = captchaChalengeController._textImageCaptcha;

            // Example: a first call that finds a captcha with HasCaptcha uses it and nulls the
            // field, so a second call finds null and requests a renewal.
            if (textImageCaptcha != null && textImageCaptcha.HasCaptcha)
            {
                captchaChalengeController._textImageCaptcha = null;
                CreateTextImageCaptchaSource(textImageCaptcha);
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
            // A renewal failure still completes the task, with a source that carries the error
            // code, so the caller always gets a result.
            _textImageCaptchaSourceTask.SetResult(new TextImageCaptchaSource(_captchaController, error));
        }

        private void CreateTextImageCaptchaSource(TextImageCaptcha newCaptcha)
        {
            _textImageCaptchaSourceTask.SetResult(new TextImageCaptchaSource(_captchaController, newCaptcha));
        }

        private readonly TaskCompletionSource<TextImageCaptchaSource> _textImageCaptchaSourceTask;
        private readonly ICaptchaController _captchaController;
    }

    private const string _rateLimitedError = "rate-limited";
    private readonly CancellationTokenSource _cancellationTokenSource;
    private readonly IWebViewBrowserInformationProvider _webViewBrowserInformationProvider;
    private readonly ICaptchaController _captchaController;
    private readonly UcpCaptchaParameters _ucpCaptchaParameters;
    private readonly Func<string, CancellationToken, HCaptchaSource> _hCaptchaSourceFactory;

    /// <summary>
    /// Stays 0 while hCaptcha is in use and becomes 1 once the text-image captcha has replaced it.
    /// </summary>
    private int _hCaptchaReplaced = 0;
}
