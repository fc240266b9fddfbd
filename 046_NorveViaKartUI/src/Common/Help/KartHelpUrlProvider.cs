/*
 * Resolves help links for topics by handing them to the product URL provider's online help link,
 * so help requests always go online. Each request's topic is traced under the Help component
 * before the lookup.
 */
using NorveVia.Kis.UI.Services;
using NorveVia.UI.Core.Help;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kart.UI.Common.Help;

public sealed class KartHelpUrlProvider : IHelpUrlProvider
{
    private static ComponentTracer Tracer { get; } = ComponentTracer.Get("Help");

    private readonly ProductUrlProvider _urlProviderFactory;

    public KartHelpUrlProvider(ProductUrlProvider urlProviderFactory)
    {
        _urlProviderFactory = Guard.EnsureArgumentIsNotNull(urlProviderFactory);
    }

    public string GetHelpUrl(string topic)
    {
        Tracer.TraceInformation($"Get help url for topic = {topic}");
        return GetOnlineUrl(topic);
    }

    /// <summary>
    /// There is no offline help location, so this returns null for every topic.
    /// </summary>
    public string GetOfflineUrl(string topic)
    {
        return null;
    }

    public string GetOnlineUrl(string topic)
    {
        return _urlProviderFactory.OnlineHelpLink(topic);
    }
}
