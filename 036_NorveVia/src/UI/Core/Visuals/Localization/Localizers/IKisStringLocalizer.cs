/*
 * Extends the string localizer with a key check that also takes a subscription-term flag.
 */
namespace NorveVia.UI.Core.Visuals.Localization.Localizers
{
    using System;
    using NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings;

    public interface IKisStringLocalizer : IStringLocalizer
    {
        Boolean ContainsKey(String key, Boolean shouldSupportSubscriptionTerm);
    }
}
