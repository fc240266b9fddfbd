/*
 * ToStatisticsSuffix returns an empty string for None, and otherwise a dot followed by the enum
 * member's name.
 */
namespace NorveVia.Ksde.UI.Tutorial.ViewModel
{
    public static class HighlightedPremiumFeatureExtensions
    {
        public static string ToStatisticsSuffix(this HighlightedPremiumFeature highlightedFeature)
            => highlightedFeature != HighlightedPremiumFeature.None ? $".{highlightedFeature}" : string.Empty;
    }
}
