using NorveVia.UI.Framework.UiKit.Localization.Localizer;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings;

namespace NorveVia.UI.Core.Localization.Localizers;

/// <summary>
/// The strings of one scope, as <see cref="StringLocalizer"/> reads them, with the lookups that
/// <see cref="ICoreStringLocalizer"/> adds. Keys the scope lacks are asked of the fallback scope's
/// localizer.
/// </summary>
internal sealed class CoreStringLocalizer : StringLocalizer, ICoreStringLocalizer
{
    public CoreStringLocalizer(LocalizerParameters parameters, CoreStringLocalizer fallback = null)
        : base(parameters, fallback)
    {
    }

    public bool ContainsKey(string key, bool shouldSupportSubscriptionTerm) => ContainsKey(key);

    /// <summary>
    /// outParams, when given, receives each parameter that the string asked for, with its value.
    /// </summary>
    public string GetString(string resourceKey, bool supportSubscriptionTerm, IStringParamResolver paramResolver, IDictionary<string, object>? outParams)
    {
        var resolver = paramResolver ?? StringParamResolver.Empty;
        if (outParams != null)
        {
            var inner = resolver;
            resolver = new StringParamResolver(name =>
            {
                var value = inner.Resolve(name);
                outParams[name] = value;
                return value;
            });
        }

        return GetString(resourceKey, resolver, null);
    }
}
