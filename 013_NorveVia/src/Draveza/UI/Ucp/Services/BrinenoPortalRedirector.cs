namespace NorveVia.Kis.UI.Ucp.Services
{
    using System;
    using System.Diagnostics;
    using System.Linq;
    using System.Web;
    using NorveVia.Kis.UI.Ucp;
    using NorveVia.Kis.UI.Ucp.Services;
    using NorveVia.Platform.NativeInterop.Enums.Ucp;
    using NorveVia.UI.Core.Urls;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;
    using NorveVia.UI.Platform.Services;
    using UcpConnectionStatus = NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.ConnectionStatus;

    /// <inheritdoc />
    public sealed class BrinenoPortalRedirector : IBrinenoPortalRedirector
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get("BrinenoPortal");

        private const string ManageAccountTarget = "manageAccount";
        private const string ManagmentConsoleTarget = "MyDevices";
        private const string DeviceDetailsTarget = "MyDeviceDetails";

        /// <summary>
        /// "My downloads" page index.
        /// </summary>
        public const string MyDownloadsTarget = "MyDownloads";
        private const string DashboardWithDownloadTarget = "DashboardKSDownload";
        private const string MyAccountLink = "MyAccountLink";
        private const string MyLicencesLink = "MyLicenseDetails";
        private const string EditPaymentMethodLink = "EditPaymentMethod";
        private const string ResumeSubscriptionLink = "ResumeSubscription";

        /// <summary>
        /// Target info index.
        /// </summary>
        public const string VpnHomeLiteModeTarget = "VpnHomeLiteMode";

        /// <summary>
        /// "Identity lite mode" page index.
        /// </summary>
        public const string IdentityLiteModeTarget = "IdentityLiteMode";

        /// <summary>
        /// Target send license by email index.
        /// </summary>
        public const string SendLicenseByEmailLiteModeTarget = "SendLicenseByEmailLiteMode";

        private readonly UcpService _ucpService;
        private readonly BaseTemplateUrlResolver _urlProvider;
        private readonly IUcpConnectionChatNavigator _viewLauncher;
        private readonly IUcpEnvironment _ucpEnvironment;
        private readonly Lazy<OpenUrlInDefaultBrowser> _openUrlInDefaultBrowser;

        /// <summary> Ctor. </summary>
        /// <param name="ucpService"> Ucp service. </param>
        /// <param name="ucpEnvironment"> Ucp environment. </param>
        /// <param name="urlProvider"> Url provider. </param>
        /// <param name="viewLauncher"> View launcher. </param>
        /// <param name="openUrlInDefaultBrowser"> Open url in default browser delegate. </param>
        public BrinenoPortalRedirector(
            UcpService ucpService,
            IUcpEnvironment ucpEnvironment,
            BaseTemplateUrlResolver urlProvider,
            IUcpConnectionChatNavigator viewLauncher,
            Func<OpenUrlInDefaultBrowser> openUrlInDefaultBrowser)
        {
            _ = Guard.ArgumentIsNotNull(ucpService);
            _ = Guard.ArgumentIsNotNull(viewLauncher);
            _ = Guard.ArgumentIsNotNull(urlProvider);
            _ = Guard.ArgumentIsNotNull(ucpEnvironment);
            _ = Guard.ArgumentIsNotNull(openUrlInDefaultBrowser);

            _ucpService = ucpService;
            _urlProvider = urlProvider;
            _viewLauncher = viewLauncher;
            _ucpEnvironment = ucpEnvironment;
            // The browser opener is created on first use rather than at construction, and then the
            // same instance is reused.
            _openUrlInDefaultBrowser = new Lazy<OpenUrlInDefaultBrowser>(openUrlInDefaultBrowser);
        }

        /// <summary>
        /// Open main page, the url will be resolved by ucp environment.
        /// </summary>        
        public void OpenMainPage(string item)
        {
            _openUrlInDefaultBrowser.Value.OpenExternalUrl(ResolveBrinenoUrl(ManageAccountTarget), item);
        }

        public void OpenExternalPortal(string target, string item)
        {
            _openUrlInDefaultBrowser.Value.OpenExternalUrl(this.ResolveBrinenoUrl(target), item);
        }

        /// <summary>
        /// Shows Ucp or default browser page.
        /// </summary>
        /// <param name="refererUrl">Target of url.</param>
        public void ShowUcpOrMyAccount(string refererUrl)
        {
            // Entry point passed to the browser opener is the referrer suffixed with ".MyAcc",
            // whichever page ends up opening.
            string item = refererUrl + ".MyAcc";
            // The choice between the portal and the external account page is deferred until the
            // chat flow finishes, because the registration status may have changed by then.
            Action openMainPage = () =>
            {
                // This is checked when the action runs, not when it was built, so a connection
                // completed in the chat leads to the portal page.
                if (_ucpService.UcpConnectionStatus.IsRegistered())
                {
                    this.OpenMainPage(item);
                }
                else
                {
                    this.OpenMyAccountExternal(item);
                }
            };
            // The chat is offered only when the app is unregistered and connecting is allowed. In
            // every other state the page opens at once, and the registered check is made again
            // inside the callback.
            if (_ucpService.UcpConnectionStatus.IsUnregistered() && _ucpService.IsConnectionAllowed)
            {
                _viewLauncher.ShowUcpConnectionChat(openMainPage);
            }
            else
            {
                openMainPage();
            }
        }

        /// <summary>
        ///  Show ucp connection chat and go back.
        /// </summary>
        public void ShowUcpConnectionChatAndGoBack()
        {
            // Callers must only invoke this when the chat is actually available, which is the same
            // condition ShowUcpOrMyAccount tests before showing the chat.
            this.AssertUcpConnectionAllowed();
            // An empty callback means nothing is opened after the chat ends.
            _viewLauncher.ShowUcpConnectionChat(() => { });            
        }

        /// <summary>
        /// Shows ucp logging chat without callback.
        /// </summary>
        public void ShowUcpConnectionChatViaRecommendation()
        {
            this.AssertUcpConnectionAllowed();
            _viewLauncher.ShowUcpConnectionChatViaRecommendation();
        }

        /// <summary>
        /// Shows my account in default browser.
        /// </summary>
        public void OpenMyAccountExternal(string item)
        {
            // Built from the template resolver rather than the UCP environment, so it does not
            // depend on UCP registration.
            string externalUrl = _urlProvider.ResolveUrl(BaseTemplateUrlResolver.GetLink(MyAccountLink), item);

            _openUrlInDefaultBrowser.Value.OpenExternalUrl(externalUrl, item);
        }

        /// <summary>
        /// Shows managment console.
        /// </summary>
        public void ShowManagmentConsole(string item)
        {
            Trace.TraceInformation("Show managment console");
            _openUrlInDefaultBrowser.Value.OpenExternalUrl(ResolveBrinenoUrl(ManagmentConsoleTarget), item);
        }

        /// <summary>
        /// Shows device details.
        /// </summary>
        public void ShowDeviceDetails(string deviceId)
        {
            const string TRANSFER_ACCESS_TOKEN_TO_REDIRECTION_URL = "&rpe=1";
            string resolvedUrl = ResolveBrinenoUrl(DeviceDetailsTarget);
            // Splits at the first "&rpe=1" only, so the device id lands before that marker and
            // everything after it is kept. Example: "a?x=1&rpe=1&y=2" with id "d 1" becomes
            // "a?x=1&deviceid=d+1&rpe=1&y=2".
            string[] parts = resolvedUrl.Split(TRANSFER_ACCESS_TOKEN_TO_REDIRECTION_URL, 2, StringSplitOptions.None);
            // If the marker is absent, Split returns one element, First and Last are the same
            // string, and the whole URL appears twice around the inserted parameters.
            string url = $"{parts.First()}&deviceid={HttpUtility.UrlEncode(deviceId)}{TRANSFER_ACCESS_TOKEN_TO_REDIRECTION_URL}{parts.Last()}";
            // The entry point reported here is the target name, not a caller-supplied item.
            _openUrlInDefaultBrowser.Value.OpenExternalUrl(url, DeviceDetailsTarget);
        }

        /// <summary>
        /// Shows managment console my licenses page.
        /// </summary>
        /// <param name="item">Entry point to the application.</param>
        /// <param name="withAccessToken">"True" if needed to transfer access token.</param>
        public void OpenMyLicensesPage(string item, bool withAccessToken = true)
        {
            Trace.TraceInformation($"Show managment console, licenses page, withAccessToken: {withAccessToken}");
            _openUrlInDefaultBrowser.Value.OpenExternalUrl(ResolveBrinenoUrl(MyLicencesLink, withAccessToken), item);
        }

        /// <summary>
        /// Shows management console edit payment method page.
        /// </summary>
        /// <param name="item">Entry point to the application.</param>
        /// <param name="withAccessToken">"True" if needed to transfer access token.</param>
        public void OpenEditPaymentMethodPage(string item, bool withAccessToken = true)
        {
            Trace.TraceInformation($"Show management console, edit payment method page, withAccessToken: {withAccessToken}");
            _openUrlInDefaultBrowser.Value.OpenExternalUrl(ResolveBrinenoUrl(EditPaymentMethodLink, withAccessToken), item);
        }

        /// <summary>
        /// Shows management console "Resume subscription" page.
        /// </summary>
        /// <param name="item">Entry point to the application.</param>
        /// <param name="withAccessToken">"True" if needed to transfer access token.</param>
        public void OpenResumeSubscriptionPage(string item, bool withAccessToken = true)
        {
            // The trace text says licences page, although the target here is resume subscription.
            Trace.TraceInformation($"Show managment console, licences page, withAccessToken: {withAccessToken}");
            _openUrlInDefaultBrowser.Value.OpenExternalUrl(ResolveBrinenoUrl(ResumeSubscriptionLink, withAccessToken), item);
        }

        /// <summary>
        /// Shows "My Downloads" page of a brineno portal.
        /// </summary>        
        void IBrinenoPortalRedirector.OpenDownloadsPage(string refererUrl, bool withAccessToken)
        {
            Trace.TraceInformation("Show brineno portal downloads page.");
            // Here the resolved URL is stored in the variable named item, and the caller's
            // refererUrl is passed as the entry point.
            string item = this.ResolveBrinenoUrl(MyDownloadsTarget, withAccessToken);
            _openUrlInDefaultBrowser.Value.OpenExternalUrl(item, refererUrl);
        }

        /// <summary>
        /// Shows brineno portal "home vpn" page.
        /// </summary>
        void IBrinenoPortalRedirector.OpenRouterVpnPage(string refererUrl)
        {
            Trace.TraceInformation("Show brineno router vpn page.");
            // Always requests the access-token variant for this page.
            string item = this.ResolveBrinenoUrl(VpnHomeLiteModeTarget, true);
            _openUrlInDefaultBrowser.Value.OpenExternalUrl(item, refererUrl);
        }

        /// <summary>
        /// Shows "Identity lite mode" page of a brineno portal.
        /// </summary>
        /// <param name="item">Entry point to the application.</param>
        public void OpenIdentityLiteModePage(string item)
        {
            Trace.TraceInformation("Show brineno portal identity lite mode");
            _openUrlInDefaultBrowser.Value.OpenExternalUrl(ResolveBrinenoUrl(IdentityLiteModeTarget), item);
        }

        /// <summary>
        /// Shows "Identity lite mode" page of a brineno portal from identity shield.
        /// </summary>
        /// <param name="item">Entry point to the application.</param>
        public void OpenIdentityLiteModePageFromIdentityShield(string item)
        {
            Trace.TraceInformation("Show brineno portal identity lite mode from identity shield");
            // Uses the identity-shield resolver instead of ResolveBrinenoUrl, so the withAccessToken
            // choice does not apply.
            _openUrlInDefaultBrowser.Value.OpenExternalUrl(ResolveBrinenoUrlForIdentityShield(IdentityLiteModeTarget), item);
        }

        /// <summary>
        /// Shows dashboard page in brineno portal with incoming access token.
        /// </summary>
        /// <param name="osFamily">The operating system type of the client to download.</param>
        /// <param name="item">Entry point.</param>
        public void ShowDashboardWithAccessToken(BrinenoPortalOsFamily osFamily, string item)
        {
            Trace.TraceInformation($"Show dashboard with access token. OS: {osFamily}");
            // Resolves with the OS family as an extra argument, directly through the environment
            // rather than through ResolveBrinenoUrl.
            _openUrlInDefaultBrowser.Value.OpenExternalUrl(_ucpEnvironment.ResolveUrlWithAccessToken(DashboardWithDownloadTarget, osFamily), item);
        }

        /// <summary>
        /// Recover activation code.
        /// </summary>        
        public void RecoverActivationCode(string item)
        {
            // Passes false so the licenses URL is resolved without an access token.
            Action openMyLicenses = () => this.OpenMyLicensesPage(item, false);
            // Unlike the other entry points, this does not check IsConnectionAllowed. An
            // unregistered user is always sent to the chat.
            if (_ucpService.UcpConnectionStatus.IsRegistered())
            {
                openMyLicenses();
            }
            else
            {
                _viewLauncher.ShowUcpConnectionChat(openMyLicenses);
            }
        }

        /// <summary>
        /// Protect devices.
        /// </summary>        
        public void ProtectDevices(string item) => OpenUrlWithUcpConnectionCheck(item, () => ShowManagmentConsole(item));

        /// <summary>
        /// Manage licenses.
        /// </summary>        
        public void ManageLicenses(string item) => OpenUrlWithUcpConnectionCheck(item, () => OpenMyLicensesPage(item));

        /// <summary>
        /// Share licenses.
        /// </summary>        
        public void ShareLicenseByEmail(string item) => OpenUrlWithUcpConnectionCheck(item, () => this.OpenSendLicenseByEmailPage(item));

        /// <summary>
        /// Requires the unregistered status and connection allowance together. The message records
        /// both values for diagnosis.
        /// </summary>
        private void AssertUcpConnectionAllowed() =>
            Guard.Assert(
                _ucpService.UcpConnectionStatus.IsUnregistered() && _ucpService.IsConnectionAllowed,
                $"Wrong UCP connection condition state. Current UCP connection status is {_ucpService.UcpConnectionStatus}, connection allowance state is {_ucpService.IsConnectionAllowed}");

        private void OpenSendLicenseByEmailPage(string item, bool withAccessToken = true)
        {
            Trace.TraceInformation($"Show send license by email page withAccessToken: {withAccessToken}");
            _openUrlInDefaultBrowser.Value.OpenExternalUrl(ResolveBrinenoUrl(SendLicenseByEmailLiteModeTarget, withAccessToken), item);
        }

        private void OpenUrlWithUcpConnectionCheck(string item, Action openUrlInBrowserDelegate)
        {
            _ = Guard.ArgumentIsNotNull(openUrlInBrowserDelegate);

            // A disabled connection takes precedence over registration status. The user gets the
            // external account page, and the requested page's delegate is never run.
            if (!_ucpService.IsConnectionAllowed)
            {
                Trace.TraceInformation("Ucp connection is disabled, open my account externally");
                this.OpenMyAccountExternal(item);
            }
            else if (_ucpService.UcpConnectionStatus.IsRegistered())
            {
                openUrlInBrowserDelegate();
            }
            else
            {
                // Unregistered but allowed: the requested page opens only through the chat's
                // callback.
                _viewLauncher.ShowUcpConnectionChatViaProtectDevices(openUrlInBrowserDelegate);
            }
        }

        /// <summary>
        /// Resolves with an access token unless told otherwise. Every caller that omits the flag
        /// gets the token variant.
        /// </summary>
        private string ResolveBrinenoUrl(string target, bool withAccessToken = true)
        {
            return withAccessToken ? _ucpEnvironment.ResolveUrlWithAccessToken(target) : _ucpEnvironment.ResolveUrl(target);
        }

        private string ResolveBrinenoUrlForIdentityShield(string target)
        {
            return _ucpEnvironment.ResolveUrlForIdentityShield(target);
        }
    }
}
