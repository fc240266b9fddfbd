/*
 * Chooses the support description layout, default or compact, each with a variant without a phone.
 */
namespace NorveVia.Kis.UI.PremiumServices.ViewModel;

public enum PremiumSupportDescriptionType
{
    Default,
    Default_NoPhone,
    Compact,
    Compact_NoPhone
}
