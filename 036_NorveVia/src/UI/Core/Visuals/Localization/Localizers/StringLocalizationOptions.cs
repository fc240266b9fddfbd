/*
 * Choices for changing a localization key's casing or enabling subscription-term support.
 */
namespace NorveVia.UI.Core.Visuals.Localization.Localizers
{
    public enum StringLocalizationOptions
    {
        None,
        KeyToLowercase,
        KeyToUppercase,
        SupportSubscriptionTerm
    }
}
