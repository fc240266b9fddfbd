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
    /// The option parameter can be left out and then defaults to null.
    /// </summary>
    string GetString(string key, bool shouldSupportSubscriptionTerm, IStringParamResolver paramResolver, IStringLocalizerOption? option = null);
}
