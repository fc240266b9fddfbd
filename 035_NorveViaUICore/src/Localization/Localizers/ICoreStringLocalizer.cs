using NorveVia.UI.Framework.UiKit.Localization.Localizer;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings;

namespace NorveVia.UI.Core.Localization.Localizers;

/// <summary>
/// Internal localizer that also deals with subscription terms in keys.
/// </summary>
interface ICoreStringLocalizer : IStringLocalizer, ILocalizer
{
    /// <summary>
    /// The lookup and GetString must use the same shouldSupportSubscriptionTerm value, because it
    /// changes which key is looked up.
    /// </summary>
    bool ContainsKey(string key, bool shouldSupportSubscriptionTerm);

    /// <summary>
    /// outParams, when given, receives the output parameters of the resolved string.
    /// </summary>
    string GetString(string resourceKey, bool supportSubscriptionTerm, IStringParamResolver paramResolver, System.Collections.Generic.IDictionary<string, object>? outParams);
}
