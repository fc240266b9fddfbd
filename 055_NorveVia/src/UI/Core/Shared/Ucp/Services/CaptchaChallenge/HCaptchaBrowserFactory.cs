/*
 * Hosts an hCaptcha widget inside an Edge browser control. It serves a generated HTML page from
 * memory under a fixed origin and turns the page's posted JSON messages into .NET events. The
 * constructor fills the page template with the script source and text direction, and
 * CreateHCaptchaEdgeBrowser connects a WebMessageReceiver to a new control and returns the
 * control. Once the page reports that the hCaptcha API has loaded, the factory calls
 * hcaptcha.render in the page. Later messages report rendering, tokens, errors, size and challenge
 * state. Render and resize handling wait on a TaskCompletionSource, and an int flag records
 * whether a challenge is open.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using NorveVia.UI.Core.Browser;
using NorveVia.UI.Core.Browser.ControlOptions;
using NorveVia.UI.Core.Browser.ScriptingCommands;
using NorveVia.UI.Core.Localization.Engine;
using NorveVia.UI.Core.Logebus;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Core.Shared.Browser;
using NorveVia.UI.Core.Visuals.Controls.Browser;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Theme;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;

namespace NorveVia.UI.Core.Shared.Ucp.Services.CaptchaChallenge;

public sealed class HCaptchaBrowserFactory
{
    /// <summary>
    /// Origin the generated page is served under; the favicon URL is derived from it, and both are
    /// matched by HCaptchaBrowserResourceHandler.
    /// </summary>
    private const string host = "uis.daldario.com";

    /// <summary>
    /// Error during API script load
    /// </summary>
    private const string scriptError = "scriptError";

    /// <summary>
    /// These state strings are used twice: the page template posts them and ProcessWebMessage
    /// matches them, so a change here keeps both sides in step.
    /// </summary>
    private const string passcodeExpired = "passcodeExpired";

    private const string challengeStarts = "starts";
    private const string challengeExpired = "expired";
    private const string challengeClosed = "closed";

    /// <summary>
    /// Position forced on the opened challenge popup by the #openedChallengehc rule;
    /// reportChallengeSize adds the element's offsets, so a 400x600 popup at top 90 asks for a
    /// 400x690 control.
    /// </summary>
    private const int offsetTop = 90;
    private const int offsetLeft = 0;

    /// <summary>
    /// The $$ raw string interpolates only the double-brace constants and leaves single JavaScript
    /// braces literal, while %script% and %direction% are filled in by the constructor. The
    /// MutationObserver posts captchaRendered once, when hCaptcha adds children to the container,
    /// then disconnects. onChallengeStarts gives the popup and its overlay ids so the style rules
    /// pin the popup and make the overlay transparent.
    /// </summary>
    private static readonly string _webContentTemplate =
    $$"""
    <script type = "text/javascript">
        window.onload = async function()
        {
            const captchaCheckBoxContainer = document.getElementById("hCaptchaContainer");

            // Options for the observer (which mutations to observe)
            const config = { childList: true };

            // Callback function to execute when mutations are observed
            const callback = (mutationList, observer) => {
              chrome.webview.postMessage({ 'captchaRendered': true });
              reportWidgetSize();
              observer.disconnect();
            };

            // Create an observer instance linked to the callback function
            const observer = new MutationObserver(callback);

            // Start observing the target node for configured mutations
            observer.observe(captchaCheckBoxContainer, config);

            chrome.webview.postMessage({ 'loaded': true });

            const hCaptchaScript = document.createElement('script');
            hCaptchaScript.onload = () => { chrome.webview.postMessage({ 'container': 'hCaptchaContainer' }) };
            hCaptchaScript.onerror = () => { onError('{{scriptError}}') };
            hCaptchaScript.%script%;

            document.head.appendChild(hCaptchaScript);
        }

        function onTokenRecieved(response)
        {
            reportWidgetSize();
            chrome.webview.postMessage({ 'token': response });
        };

        function onChallengeStarts()
        {
            reportState('{{challengeStarts}}');
            document.body.childNodes[1].setAttribute("id","openedChallengehc");
            document.body.childNodes[1].childNodes[1].setAttribute("id","hCaptchaOverlay");
            reportChallengeSize();
        };

        function onChallengeExpires()
        {
            reportState('{{challengeExpired}}');
            reportWidgetSize();
        }

        function onChallengeClosed()
        {
            reportState('{{challengeClosed}}');
            reportWidgetSize();
        };

        function onExpiredCallback()
        {
            reportState('{{passcodeExpired}}');
        };

        function onError(errorCode)
        {
            chrome.webview.postMessage({ 'error': errorCode });
        };

        function reportChallengeSize()
        {
            var container = document.body.childNodes[1];
            reportSizeChanged(container.offsetWidth+container.offsetLeft, container.offsetHeight+container.offsetTop);
        };

        function reportWidgetSize()
        {
            var control = document.body.childNodes[0].childNodes[0];
            reportSizeChanged(control.offsetWidth, control.offsetHeight);
        };

        function reportSizeChanged(width, height)
        {
            chrome.webview.postMessage({ 'width': width, 'height': height });
        };

        function reportState(state)
        {
            chrome.webview.postMessage({ 'challengeState': state });
        };
    </script>
    <style>
        #openedChallengehc { top:{{offsetTop}}px!important; left:{{offsetLeft}}px!important; }
        #hCaptchaOverlay { opacity: 0!important; }
        #hCaptchaContainer { margin:-8px; }
        body { overflow: hidden!important; }
        html { direction: %direction%; }
    </style>
    <div id="hCaptchaContainer" />
""";

    private readonly string _siteKey;
    private readonly string _theme;
    /// <summary>
    /// The template with both placeholders replaced, built once per factory and served for every
    /// load of the page.
    /// </summary>
    private readonly string _webContentResponse;
    private readonly ComponentTracer _tracer;
    /// <summary>
    /// Set at construction, so the traced API-load and render times include any delay before
    /// CreateHCaptchaEdgeBrowser is called.
    /// </summary>
    private DateTime _startLoadTime = DateTime.Now;
    /// <summary>
    /// 0 while no challenge is open, 1 after a start; it is read and set through
    /// Interlocked.Exchange.
    /// </summary>
    private int _challengeStarted = 0;

    public HCaptchaBrowserFactory(
        string siteKey,
        IThemeManager themeManager,
        IHCaptchaScriptProvider hCaptchaScriptProvider,
        ComponentTracer tracer)
    {
        _siteKey = siteKey.EnsureArgumentIsNotNullOrEmpty();
        // Only ThemeName.Dark maps to "dark"; every other theme falls back to "light".
        _theme = themeManager.EnsureArgumentIsNotNull().Theme switch
        {
            ThemeName.Dark => "dark",
            _ => "light",
        };
        _tracer = tracer.EnsureArgumentIsNotNull();

        // Follows the current culture, so a right-to-left language makes the page's html direction
        // rtl.
        var direction = LocalizationPropertiesManager
                            .CultureInfo
                            .TextInfo.IsRightToLeft ? "rtl" : "ltr";
        // Replaced once here; the provider returns an assignment such as src='…', so the page line
        // becomes hCaptchaScript.src='…';.
        _webContentResponse = _webContentTemplate
                                .Replace("%script%", hCaptchaScriptProvider.GetCaptchaScript())
                                .Replace("%direction%", direction);
    }

    /// <summary>
    /// Forwarded from WebMessageReceiver with a trace line each; CaptchaRenewRequested is raised
    /// only when a challenge starts while another is still marked open.
    /// </summary>
    public event Action? PageLoaded;
    public event Action? CaptchaRendered;
    public event Action<string>? ErrorOccurred;
    public event Action<string>? TokenReceived;
    public event Action? TokenExpired;
    public event Action? CaptchaRenewRequested;

    /// <summary>
    /// Creates a fresh receiver and control on each call. All receiver events are subscribed before
    /// the control exists, and the control is built on the UI thread.
    /// </summary>
    public EdgeBrowserControlBase CreateHCaptchaEdgeBrowser()
    {
        // Assigned inside InUiSync below; the handlers read it through the closure when page
        // messages arrive.
        EdgeBrowserControlBase? browserControl = null;
        var hCaptchaWebMessageReceiver = new WebMessageReceiver();
        hCaptchaWebMessageReceiver.PageLoaded += () =>
        {
            _tracer.TraceInformation($"html page loaded");
            this.PageLoaded?.Invoke();
        };
        var targetResource = $"https://{host}";
        // Completed by the callback of the hcaptcha.render script call; rendered and resize
        // handling chain onto it, so they run only after render was invoked.
        var captchaRenderedTask = new TaskCompletionSource();
        hCaptchaWebMessageReceiver.HCaptchaApiReady += (containerName) =>
        {
            var apiLoadedTime = DateTime.Now - _startLoadTime;
            _tracer.TraceInformation($"hCaptcha API loaded for {apiLoadedTime.TotalSeconds} seconds");

            // The callback values name global functions in the page template and must match them
            // exactly; with render=explicit in the script URL, the widget appears only through
            // this call.
            var parameters = $"""
                sitekey: '{_siteKey}',
                theme: '{_theme}',
                callback: 'onTokenRecieved',
                'open-callback': 'onChallengeStarts',
                'close-callback': 'onChallengeClosed',
                'error-callback': 'onError',
                'expired-callback': 'onExpiredCallback',
                'chalexpired-callback': 'onChallengeExpires',
                'orientation': 'landscape'
                """;
            // Produces hcaptcha.render('hCaptchaContainer', { sitekey: '…', theme: 'light', … });
            // the doubled braces in the interpolated string become literal braces around the
            // parameters.
            Executers.InUiAsync(
                () => browserControl.InvokeScript(
                    $"hcaptcha.render('{containerName}', {{{parameters}}})",
                    _ => captchaRenderedTask.SetResult()));
        };
        hCaptchaWebMessageReceiver.CaptchaRendered += () =>
        {
            // The observer's captchaRendered message may arrive before the render script's
            // callback, so the event waits on captchaRenderedTask.
            captchaRenderedTask.Task.ContinueOnUi(() =>
            {
                var captchaLoadedTime = DateTime.Now - _startLoadTime;
                _tracer.TraceInformation($"hCaptcha rendered for {captchaLoadedTime.TotalSeconds} seconds");

                this.CaptchaRendered?.Invoke();
            });
        };
        hCaptchaWebMessageReceiver.ErrorOccurred += (errorCode) =>
        {
            _tracer.TraceWarning($"Error occurred: {errorCode}");
            this.ErrorOccurred?.Invoke(errorCode);
        };
        hCaptchaWebMessageReceiver.TokenReceived += (token) =>
        {
            _tracer.TraceInformation($"Token received");
            this.TokenReceived?.Invoke(token);
        };
        hCaptchaWebMessageReceiver.TokenExpired += () =>
        {
            _tracer.TraceInformation($"Token expired");
            this.TokenExpired?.Invoke();
        };
        hCaptchaWebMessageReceiver.ChallengeStarted += () =>
        {
            _tracer.TraceInformation($"Challenge started");
            // Exchange returns the previous value. The first start only stores 1, and a repeated
            // start with no close in between is treated as the user asking for a new challenge.
            if (Interlocked.Exchange(ref _challengeStarted, 1) == 1)
            {
                _tracer.TraceInformation($"Challenge renew requested by user");
                this.CaptchaRenewRequested?.Invoke();
            }
        };
        hCaptchaWebMessageReceiver.ChallengeClosed += () =>
        {
            _tracer.TraceInformation($"Challenge closed");
            // Reset for closed, expired and token-received messages, because the receiver raises
            // ChallengeClosed for all three.
            Interlocked.Exchange(ref _challengeStarted, 0);
        };
        hCaptchaWebMessageReceiver.SizeChanged += (size) =>
        {
            // Sizes posted before render completes are applied only after it does.
            captchaRenderedTask.Task.ContinueOnUi(() => browserControl.DefaultClientSize = new Size(size.Width, size.Height));
        };

        return Executers.InUiSync(() =>
        {
            // ProcessWebMessage is the control's message callback, so every page message goes
            // through its dispatch.
            browserControl = new BrowserControl(new EdgeBrowserConfiguration()
            {
                WebMessageReciever = hCaptchaWebMessageReceiver.ProcessWebMessage,
            });
            // Navigates to the fixed origin, and the request handlers from CreateBrowserOptions
            // answer that URL with the generated page.
            browserControl.ContentProvider = new ContentProvider(new Uri(targetResource));
            browserControl.BrowserOptions = CreateBrowserOptions(targetResource);

            return (EdgeBrowserControlBase)browserControl;
        });
    }

    /// <summary>
    /// No credentials, navigation or custom scripts are given. The two handlers serve the page from
    /// memory and answer the favicon request with an empty body.
    /// </summary>
    private BrowserControlOptions CreateBrowserOptions(string targetResource)
    {
        return new(
            commandHandler: new BaseCommandHandler(),
            credentialsManager: Option<ISystemCredentialsManager>.None,
            navigationService: Option<INavigationService>.None,
            pageLoadedCallback: Option<IPageLoadedCallback>.None,
            pageNavigationCallback: Option<IPageNavigationCallback>.None,
            customScriptsExecuter: Option<CustomScriptsExecuter>.None,
            requestResourceHandlers: Option.Some(new IBrowserRequestResourceHandler[]
                {
                    new HCaptchaBrowserResourceHandler(targetResource, _webContentResponse),
                    new HCaptchaBrowserResourceHandler(targetResource + "/favicon.ico", string.Empty)
                }));
    }

    private sealed class HCaptchaBrowserResourceHandler(string targetResource, string webContent)
        : IBrowserRequestResourceHandler
    {
        private string _targetResource = targetResource;
        private string _webContent = webContent;

        /// <summary>
        /// Both sides are trimmed of trailing slashes and compared case-insensitively, so a bare
        /// origin string matches the AbsoluteUri of that origin even though Uri adds a trailing
        /// slash.
        /// </summary>
        public bool IsApplicable(Uri uri)
        {
            return string.Equals(
                _targetResource.TrimEnd('/'),
                uri.AbsoluteUri.TrimEnd('/'),
                StringComparison.InvariantCultureIgnoreCase);
        }

        public Task<BrowserResourceResponse> ProcessAsync(BrowserResourceRequest request)
        {
            // Builds a new MemoryStream from the UTF-8 bytes on each request; the favicon
            // handler's empty string gives a zero-length body.
            var content = new MemoryStream(Encoding.UTF8.GetBytes(_webContent.EnsureArgumentIsNotNull()));
            var response = BrowserResourceResponse.Success(content, "Content-Type: text/html");
            return Task.FromResult(response);
        }
    }

    /// <summary>
    /// Maps each JSON message from the page to one typed event and keeps no state between messages.
    /// </summary>
    private sealed class WebMessageReceiver
    {
        /// <summary>
        /// Loaded stands for any unrecognised state string and raises no event.
        /// </summary>
        private enum ChallengeState
        {
            Loaded,
            Started,
            Closed,
            Expired,
            PasscodeExpired
        }

        public event Action? PageLoaded;
        public event Action<string>? HCaptchaApiReady;
        public event Action? CaptchaRendered;
        public event Action<string>? ErrorOccurred;
        public event Action<string>? TokenReceived;
        public event Action? TokenExpired;
        public event Action? ChallengeStarted;
        public event Action? ChallengeClosed;
        public event Action<(int Width, int Height)>? SizeChanged;

        /// <summary>
        /// Tries the message shapes in a fixed order and raises only the first match. For example,
        /// {"width":300,"height":78} contains none of the earlier keys, so it reaches and matches
        /// CaptchaResized.
        /// </summary>
        public void ProcessWebMessage(WebMessage webMessage)
        {
            if (TryDeserializeJson<HtmlLoaded>(webMessage.JsonMessage, out var session) && session.IsLoaded)
            {
                PageLoaded?.Invoke();
            }
            else if (TryDeserializeJson<CaptchaApiReady>(webMessage.JsonMessage, out var container) &&
                    !string.IsNullOrEmpty(container.Container))
            {
                HCaptchaApiReady?.Invoke(container.Container);
            }
            else if (TryDeserializeJson<HCaptchaRendered>(webMessage.JsonMessage, out var rendered) && rendered.IsRendered)
            {
                CaptchaRendered?.Invoke();
            }
            else if (TryDeserializeJson<CaptchaError>(webMessage.JsonMessage, out var error))
            {
                ErrorOccurred?.Invoke(error.ErrorCode);
            }
            else if (TryDeserializeJson<CaptchaTokenReceived>(webMessage.JsonMessage, out var token) &&
                    !string.IsNullOrEmpty(token.Token))
            {
                // A received token also raises ChallengeClosed, which clears the factory's
                // open-challenge flag.
                TokenReceived?.Invoke(token.Token);
                ChallengeClosed?.Invoke();
            }
            else if (TryDeserializeJson<CaptchaResized>(webMessage.JsonMessage, out var size))
            {
                SizeChanged?.Invoke((size.Width, size.Height));
            }
            else if (TryDeserializeJson<ChallengeStateChanged>(webMessage.JsonMessage, out var stateChanged) &&
                    !string.IsNullOrEmpty(stateChanged.State))
            {
                // Unrecognised strings map to Loaded, which the switch below ignores.
                var state = stateChanged.State switch
                {
                    passcodeExpired => ChallengeState.PasscodeExpired,
                    challengeStarts => ChallengeState.Started,
                    challengeClosed => ChallengeState.Closed,
                    challengeExpired => ChallengeState.Expired,
                    _ => ChallengeState.Loaded,
                };

                switch (state)
                {
                    case ChallengeState.PasscodeExpired:
                        TokenExpired?.Invoke();
                        break;
                    case ChallengeState.Started:
                        ChallengeStarted?.Invoke();
                        break;
                    case ChallengeState.Closed:
                    case ChallengeState.Expired:
                        ChallengeClosed?.Invoke();
                        break;
                }
            }
        }

        /// <summary>
        /// The raw text must contain every JsonPropertyName of TValue as a substring before it is
        /// deserialized. Empty input, a missing name, an exception or a null result all return
        /// false.
        /// </summary>
        private static bool TryDeserializeJson<TValue>(
            string? jsonDescription,
            [NotNullWhen(true)] out TValue? request)
        {
            request = default;
            if (string.IsNullOrEmpty(jsonDescription))
            {
                return false;
            }

            var relevantProperties = typeof(TValue)
                .GetProperties()
                .Select(p => p.GetCustomAttribute<JsonPropertyNameAttribute>())
                .WhereNotNull()
                .Select(attribute => attribute.Name);
            if (!relevantProperties.All(jsonDescription.Contains))
            {
                return false;
            }

            try
            {
                request = JsonSerializer.Deserialize<TValue>(jsonDescription);
                return request != null;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// One class per message shape; each JsonPropertyName equals a key that the page template
        /// posts.
        /// </summary>
        private sealed class CaptchaApiReady
        {
            [JsonPropertyName("container")]
            public string? Container { get; set; }
        }

        private sealed class HCaptchaRendered
        {
            [JsonPropertyName("captchaRendered")]
            public bool IsRendered { get; set; }
        }

        private sealed class HtmlLoaded
        {
            [JsonPropertyName("loaded")]
            public bool IsLoaded { get; set; }
        }

        private sealed class CaptchaTokenReceived
        {
            [JsonPropertyName("token")]
            public string? Token { get; set; }
        }

        private sealed class CaptchaResized
        {
            [JsonPropertyName("width")]
            public int Width { get; set; }
            [JsonPropertyName("height")]
            public int Height { get; set; }
        }

        private sealed class CaptchaError
        {
            [JsonPropertyName("error")]
            public string? ErrorCode { get; set; }
        }

        private sealed class ChallengeStateChanged
        {
            [JsonPropertyName("challengeState")]
            public string? State { get; set; }
        }
    }
}
