using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Core.Reflection;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings;

namespace NorveVia.UI.Core.Urls;

/// <summary>
/// Fills the "{Name}" parameters of a link template: the parameters the caller hands in first
/// (the item path and tracking id among them), then the product's parametrization service. A
/// parameter neither of them knows stays in the link as it is.
/// </summary>
public class BaseTemplateUrlResolver
{
    /// <summary>
    /// The localization scope the link templates are read from.
    /// </summary>
    private const string LinksScope = "Links";

    private const string ItemPathParameter = "ItemPath";
    private const string TrackingIdParameter = "TrackingId";

    private readonly IParametrizationService _parametrizationService;

    public BaseTemplateUrlResolver(IParametrizationService parametrizationService)
    {
        _parametrizationService = Guard.EnsureArgumentIsNotNull(parametrizationService);
    }

    /// <summary>
    /// The template of the named link, or an empty string when the links have none of that name.
    /// </summary>
    public static string GetLink(string linkName)
    {
        return LocalizedResourcesProvider.ContainsKey(linkName, LinksScope)
            ? LocalizedResourcesProvider.GetResourceString(linkName, LinksScope)
            : string.Empty;
    }

    /// <summary>
    /// The public properties of an anonymous object as link parameters, e.g. new { ItemPath = "x" }.
    /// </summary>
    public static IDictionary<string, string> CreateParameters(object parameters)
    {
        return ReflectionHelper.CreateParameters<object>(parameters)
                               .ToDictionary(p => p.Key, p => Convert.ToString(p.Value, CultureInfo.InvariantCulture), StringComparer.InvariantCultureIgnoreCase);
    }

    public string CreateUrl(string linkName, string item) => ResolveUrl(GetLink(linkName), item);

    public string ResolveUrl(string url) => ResolveUrl(url, (IDictionary<string, string>)null);

    public string ResolveUrl(string url, string item) => ResolveUrl(url, item, null, null);

    public string ResolveUrl(string url, string item, IDictionary<string, string> parameters) => ResolveUrl(url, item, null, parameters);

    public string ResolveUrl(string url, string item, Guid? trackingId, IDictionary<string, string> parameters)
    {
        var all = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase) { [ItemPathParameter] = item ?? string.Empty };
        if (trackingId.HasValue)
        {
            all[TrackingIdParameter] = trackingId.Value.ToString("D");
        }

        if (parameters != null)
        {
            foreach (var parameter in parameters)
            {
                all[parameter.Key] = parameter.Value;
            }
        }

        return ResolveUrl(url, all);
    }

    public string ResolveUrl(string url, IDictionary<string, string> parameters)
    {
        if (string.IsNullOrEmpty(url))
        {
            return url;
        }

        return LocalizedResourcesProvider.LocalizeString(url, new TemplateParamResolver(parameters, _parametrizationService));
    }

    private sealed class TemplateParamResolver : IStringParamResolver
    {
        private readonly IDictionary<string, string> _parameters;
        private readonly IParametrizationService _parametrizationService;

        public TemplateParamResolver(IDictionary<string, string> parameters, IParametrizationService parametrizationService)
        {
            _parameters = parameters;
            _parametrizationService = parametrizationService;
        }

        public object Resolve(string paramName)
        {
            if (_parameters != null && _parameters.TryGetValue(paramName, out var value))
            {
                return value;
            }

            return _parametrizationService.Resolve(paramName);
        }
    }
}
