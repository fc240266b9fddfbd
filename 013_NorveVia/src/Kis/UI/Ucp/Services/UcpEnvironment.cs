/*
 * Builds URLs for the Brineno portal and exposes Ucp client settings. Each public resolve method
 * checks the target, builds a parameter dictionary, picks a URL template from the portal URL
 * provider and passes both to the template resolver. A template with an access token is chosen
 * only when the product type and the client's registration state allow it; otherwise the plain
 * template is used. Settings come from an IPM content provider, and its change notifications are
 * passed on as SettingsChanged. The plain template is cached on the first read of
 * BrinenoPortalUrl.
 */
using System;
using System.Collections.Generic;
using NorveVia.Kis.Brineno.Bl.Contracts.Portal;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using NorveVia.UI.Core.Urls;
using NorveVia.UI.Core.Urls.Templates;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Ipm.Services;

namespace NorveVia.Kis.UI.Ucp.Services
{
    /// <summary>
    /// Реализация сервиса <see cref="IUcpEnvironment"/> для Ucp
    /// </summary>
    public sealed class UcpEnvironment : IUcpEnvironment
    {
        /// <summary>
        /// Filled on the first read of BrinenoPortalUrl and not reset here, so that property keeps
        /// returning the first template. The private GetBrinenoPortalUrl methods query the provider
        /// on every call instead.
        /// </summary>
        private string? _brinenoPortalUrl;
        private readonly IpmContentProvider<UcpSettings> _contentProvider;
        private readonly UcpClient _ucpClient;
        private readonly IBrinenoPortalUrlProvider _brinenoPortalUrlProvider;
        private readonly ProductType _productType;
        private readonly BaseTemplateUrlResolver _urlProvider;

        /// <summary>
        /// Parameter keys used by the template resolver; they match regardless of case because of
        /// the dictionary's comparer.
        /// </summary>
        private const string BrinenoPortalTarget = "target";
        private const string BrinenoPortalOsType = "OsType";

        private static readonly ComponentTracer Tracer = ComponentTracer.Get("BrinenoPortal");

        public UcpEnvironment(
            UcpClient ucpClient,
            IpmContentProvider<UcpSettings> contentProvider,
            IBrinenoPortalUrlProvider brinenoPortalUrlProvider,
            BaseTemplateUrlResolver urlProvider,
            ProductType productType)
        {
            _ucpClient = Guard.EnsureArgumentIsNotNull(ucpClient);
            _contentProvider = Guard.EnsureArgumentIsNotNull(contentProvider);
            _brinenoPortalUrlProvider = Guard.EnsureArgumentIsNotNull(brinenoPortalUrlProvider);
            _urlProvider = Guard.EnsureArgumentIsNotNull(urlProvider);
            _productType = productType;

            // Relays every content change as SettingsChanged with this instance as the sender, so
            // subscribers never deal with the provider directly.
            contentProvider.ContentChanged += (_, _) => { SettingsChanged?.Invoke(this, EventArgs.Empty); };
        }

        /// <inheritdoc cref="IUcpEnvironment.SettingsChanged"/>
        public event EventHandler? SettingsChanged;

        /// <inheritdoc cref="IUcpEnvironment.BrinenoPortalUrl"/>
        public string BrinenoPortalUrl => _brinenoPortalUrl ??= GetBrinenoPortalUrl();

        /// <inheritdoc cref="IUcpEnvironment.DaldarioId"/>
        public string DaldarioId
        {
            get => _ucpClient.DaldarioId;
            set => _ucpClient.DaldarioId = value;
        }

        /// <inheritdoc cref="IUcpEnvironment.UserId"/>
        public string UserId
        {
            // Gives an empty string, not null, when the client cannot report a user id.
            get => _ucpClient.TryGetUserId(out var userId) ? userId : string.Empty;
        }

        /// <inheritdoc cref="IUcpEnvironment.GetSettings"/>
        public UcpSettings GetSettings()
        {
            // Blocks until the provider has content, so reading Value afterwards relies on that
            // wait having filled the Option.
            _contentProvider.WaitForContent();
            return _contentProvider.GetContent().Value;
        }

        /// <summary>
        /// Returns what the provider holds right now without waiting, so callers must handle an
        /// empty Option.
        /// </summary>
        public Option<UcpSettings> TryGetSettings()
        {
            return _contentProvider.GetContent();
        }

        /// <inheritdoc cref="IUcpEnvironment.ResolveUrl(string)"/>
        public string ResolveUrl(string target)
        {
            Guard.ArgumentIsNotNullOrEmpty(target);
            return ResolveUrl(target, false);
        }

        /// <inheritdoc cref="IUcpEnvironment.ResolveUrlWithAccessToken(string)"/>
        public string ResolveUrlWithAccessToken(string target)
        {
            Guard.ArgumentIsNotNullOrEmpty(target);
            return ResolveUrl(target, true);
        }

        /// <inheritdoc cref="IUcpEnvironment.ResolveUrlWithAccessToken(string, BrinenoPortalOsFamily)"/>
        public string ResolveUrlWithAccessToken(string target, BrinenoPortalOsFamily osFamily)
        {
            Guard.ArgumentIsNotNullOrEmpty(target);

            // Format "D" writes the enum's numeric value, e.g. a member with value 2 becomes "2".
            // Because this string is not empty, OsType is added even though a token is requested.
            var parameters = GetBrinenoPortalParameters(target, true, osFamily.ToString("D"));
            return _urlProvider.ResolveUrl(GetBrinenoPortalUrl(true), parameters);
        }

        /// <inheritdoc cref="IUcpEnvironment.ResolveUrlForIdentityShield"/>
        public string ResolveUrlForIdentityShield(string target)
        {
            Guard.ArgumentIsNotNullOrEmpty(target);

            var parameters = GetBrinenoPortalParameters(target, true);
            // Always uses the identity monitoring template, whatever the product type or
            // registration state.
            return _urlProvider.ResolveUrl(GetBrinenoPortalUrlForIdentityShield(), parameters);
        }

        /// <summary>
        /// Shared by both public ResolveUrl variants. The target is checked again in
        /// GetBrinenoPortalParameters.
        /// </summary>
        private string ResolveUrl(string target, bool withAccessToken)
        {
            var parameters = GetBrinenoPortalParameters(target, withAccessToken);
            return _urlProvider.ResolveUrl(GetBrinenoPortalUrl(withAccessToken), parameters);
        }

        private string GetBrinenoPortalUrl(bool withAccessToken)
        {
            var isZennonix = _productType.IsZennonix();
            var isRegistered = UcpConnectionStatusMethods.IsRegistered(_ucpClient.GetConnectionStatus());
            var isRegistrationConfirmed = _ucpClient.IsRegistrationConfirmed();

            // The token template is used only when a token was requested, the product is not ZENNONIX,
            // and the client is both registered and confirmed. If any of these is false, the plain
            // portal template is used instead.
            var resolveUrlWithToken = withAccessToken && !isZennonix && isRegistered && isRegistrationConfirmed;

            Tracer.TraceInformation($"GetBrinenoPortalUrl: withAccessToken: {withAccessToken} productType: {_productType}, registered: {isRegistered}, confirmed {isRegistrationConfirmed}");
            Tracer.TraceInformation($"Result: resolveUrlWithToken: {resolveUrlWithToken}");

            if (resolveUrlWithToken)
            {
                // A null or empty token template is not an error here. Control falls through to
                // the plain template, so a token request can still return a URL without a token.
                var brinenoPortalUrlWithAccessToken = GetBrinenoPortalUrlWithAccessToken();
                if (!string.IsNullOrEmpty(brinenoPortalUrlWithAccessToken))
                {
                    return brinenoPortalUrlWithAccessToken;
                }
            }

            return GetBrinenoPortalUrl();
        }

        private string GetBrinenoPortalUrlForIdentityShield()
        {
            var brinenoPortalUrl = string.Empty;
            // The provider fills the ref string and reports success. It starts as empty, so a
            // failed lookup leaves it empty.
            if (!_brinenoPortalUrlProvider.GetUrlIdentityMonitoringWithAccessToken(ref brinenoPortalUrl))
            {
                // A missing identity monitoring template is reported through Guard.Fail. A missing
                // token template only logs an error.
                Guard.Fail("Can't get Brineno url identity monitoring");
            }

            Tracer.TraceInformation($"Url identity monitoring template is {brinenoPortalUrl}");
            return brinenoPortalUrl;
        }

        private string GetBrinenoPortalUrl()
        {
            var brinenoPortalUrl = string.Empty;
            // The plain template is the last fallback for every resolve path, so a failure here
            // goes to Guard.Fail instead of returning null.
            if (!_brinenoPortalUrlProvider.GetUrl(ref brinenoPortalUrl))
            {
                Guard.Fail("Can't get Brineno portal Url");
            }

            Tracer.TraceInformation($"Brineno portal Url template is {brinenoPortalUrl}");
            return brinenoPortalUrl;
        }

        private string? GetBrinenoPortalUrlWithAccessToken()
        {
            var brinenoPortalUrl = string.Empty;
            if (!_brinenoPortalUrlProvider.GetUrlWithAccessToken(ref brinenoPortalUrl))
            {
                // Returns null instead of failing so GetBrinenoPortalUrl(bool) can fall back to
                // the plain template.
                Tracer.TraceError("Can't get Brineno portal Url with access token");
                return null;
            }

            Tracer.TraceInformation($"Brineno portal Url template with access token is {brinenoPortalUrl}");
            return brinenoPortalUrl;
        }

        private Dictionary<string, string> GetBrinenoPortalParameters(string target, bool withAccessToken, string osType = "")
        {
            Guard.ArgumentIsNotNullOrEmpty(target, "BRINENO portal target is not specified");

            // Keys ignore case under the invariant culture, so a template placeholder written in
            // another case still matches.
            var parameters = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase)
            {
                { BrinenoPortalTarget, target }
            };

            // This reduces to: add OsType unless a token is requested with an empty osType.
            // Without a token and with osType "", OsType is added as "". With a token and "", only
            // target is added. With a token and "2", both keys are added.
            if (!withAccessToken || (withAccessToken && !osType.IsNullOrEmpty()))
            {
                parameters.Add(BrinenoPortalOsType, osType);
            }

            return parameters;
        }
    }
}
