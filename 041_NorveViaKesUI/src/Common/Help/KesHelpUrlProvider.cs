/*
 * Resolves help topics to URLs, preferring the online help link and falling back to a local help
 * file when the online site is unavailable. GetHelpUrl builds the online URL and checks it with
 * the injected availability provider under a ten-second timeout. If the check fails, it asks
 * GetOfflineUrl for a path from the localized help files.
 */
using System;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Browser.Services.Network;
using NorveVia.UI.Core.Help;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.UiKit.Localization;
using NorveVia.UI.Framework.UiKit.Localization.Localizer;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Files;

namespace NorveVia.Kes.UI.Common.Help
{
  public sealed class KesHelpUrlProvider : IHelpUrlProvider
  {
    public KesHelpUrlProvider(ProductType productType, ISiteAvailabilityProvider siteAvailabilityProvider,
      ProductUrlProvider urlProviderFactory)
    {
      _siteAvailabilityProvider = Guard.EnsureArgumentIsNotNull(siteAvailabilityProvider, null, nameof(siteAvailabilityProvider));
      _urlProviderFactory = Guard.EnsureArgumentIsNotNull(urlProviderFactory, null, nameof(urlProviderFactory));

      _productType = productType;
    }

    public string GetHelpUrl(string topic)
    {
      Tracer.TraceInformation($"Get help url for topic = {topic}");
      var helpUrl = GetOnlineUrl(topic);

      // The check is given SiteCheckTimeout (10 seconds). When it reports the site unavailable,
      // the offline path replaces the online URL, and the returned value may then be null.
      if (!SiteAvailabilityProvider.IsSiteAvailable(_siteAvailabilityProvider, helpUrl, SiteCheckTimeout))
      {
        Tracer.TraceInformation("Online url is unavailable, return offline help");
        helpUrl = GetOfflineUrl(topic);
      }

      Tracer.TraceInformation($"Help Url = {helpUrl}");
      return helpUrl;
    }

    public string GetOfflineUrl(string topic)
    {
      var fileLocalizer = LocalizationManager.GetLocalizer<IFileLocalizer>("help");
      // Tries topic.htm first, then topic.html, and returns the local file path of the first key
      // the help localizer holds, or null when neither exists. For example, topic "index" checks
      // index.htm, then index.html.
      var topicPath = topic + ".htm";
      if (((ILocalizer)fileLocalizer).ContainsKey(topicPath))
      {
        return fileLocalizer.GetUri(topicPath).LocalPath;
      }

      topicPath = topic + ".html";
      return ((ILocalizer)fileLocalizer).ContainsKey(topicPath)
        ? fileLocalizer.GetUri(topicPath).LocalPath
        : null;
    }

    public string GetOnlineUrl(string topic)
    {
      return _urlProviderFactory.OnlineHelpLink(topic);
    }

    private static ComponentTracer Tracer { get; } = ComponentTracer.Get("Help");
    private readonly ISiteAvailabilityProvider _siteAvailabilityProvider;
    private readonly ProductUrlProvider _urlProviderFactory;
    private readonly ProductType _productType;
    private static readonly TimeSpan SiteCheckTimeout = TimeSpan.FromSeconds(10);
  }
}
