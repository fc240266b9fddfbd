/*
 * Turns a configured URL template into a concrete URL, validates it, and opens it in the default
 * browser. The referer is substituted for the "act-item" placeholder during resolution. The
 * resolver and the browser opener are created from factories on first use, while the URL validator
 * is built eagerly in the constructor.
 */
namespace NorveVia.Kes.UI.Services
{
    using System;
    using System.Collections.Generic;
    using NorveVia.UI.Core.Urls;
    using NorveVia.UI.Core.Validation;
    using NorveVia.UI.Core.Validation.Url;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;
    using NorveVia.UI.Platform.Services;

    /// <summary>
    /// Service that provides logic of external URLs resolution with configured UrlTemplates.
    /// </summary>
    public sealed class KesOpenUrlService
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get("Services");

        /// <summary>
        /// Lazy with the default thread-safe mode, so each factory runs at most once even under
        /// concurrent first calls.
        /// </summary>
        private readonly Lazy<BaseTemplateUrlResolver> _templateUrlResolver;
        private readonly Lazy<OpenUrlInDefaultBrowser> _openUrlInDefaultBrowser;

        private readonly IValidatorBuilder<UrlValidationError> _urlValidator;

        public KesOpenUrlService(Func<BaseTemplateUrlResolver> templateUrlResolver, Func<OpenUrlInDefaultBrowser> openUrlInDefaultBrowser, ValidatorsFactory validatorsFactory)
        {
            Guard.ArgumentIsNotNull(templateUrlResolver, nameof(templateUrlResolver));
            Guard.ArgumentIsNotNull(openUrlInDefaultBrowser, nameof(openUrlInDefaultBrowser));

            _urlValidator = Guard.EnsureArgumentIsNotNull(validatorsFactory, nameof(validatorsFactory)).Url();

            _templateUrlResolver = new Lazy<BaseTemplateUrlResolver>(templateUrlResolver);
            _openUrlInDefaultBrowser = new Lazy<OpenUrlInDefaultBrowser>(openUrlInDefaultBrowser);
        }

        /// <summary>
        /// The url must be non-empty, but the referer is only checked for null, so an empty referer
        /// is still substituted.
        /// </summary>
        public void OpenUrl(string url, string refererUrl)
        {
            Guard.ArgumentIsNotNullOrEmpty(url, nameof(url));
            Guard.ArgumentIsNotNull(refererUrl, nameof(refererUrl));

            var resolvedUrl = _templateUrlResolver.Value.ResolveUrl(url, new Dictionary<string, string>
            {
                { "act-item", refererUrl }
            });

            // Any result other than Ok is only logged: nothing opens and no exception reaches the
            // caller.
            if (_urlValidator.Validate(resolvedUrl) != UrlValidationError.Ok)
            {
                Trace.TraceError($"Failed to open url: {resolvedUrl}");
            }
            else
            {
                _openUrlInDefaultBrowser.Value.OpenExternalUrl(resolvedUrl, refererUrl);
            }
        }
    }
}
