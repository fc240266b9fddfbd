/*
 * Builds an online help link by passing the template link looked up under "OnlineHelpURL" to the
 * injected resolver, with the topic given under the "HelpPageID" key.
 */
using System.Collections.Generic;
using NorveVia.UI.Core.Urls;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Pure.RestoreTool.Services
{
    public sealed class RestoreToolUrlProvider
    {
        private const string HelpPageIdTag = "HelpPageID";

        private readonly BaseTemplateUrlResolver _templateUrlResolver;

        public RestoreToolUrlProvider(BaseTemplateUrlResolver templateUrlResolver)
        {
            _templateUrlResolver = Guard.EnsureArgumentIsNotNull(templateUrlResolver, null, nameof(templateUrlResolver));
        }

        public string OnlineHelpLink(string topic)
        {
            // Each call builds a new one-entry dictionary, so calls share no substitution values.
            return _templateUrlResolver.ResolveUrl(
                BaseTemplateUrlResolver.GetLink("OnlineHelpURL"),
                new Dictionary<string, string>
                {
                    [HelpPageIdTag] = topic,
                });
        }
    }
}
