/*
 * Lists product tiers numbered 0 to 5; Unknown is 0, the default.
 */
namespace NorveVia.Platform.UI.AboutWindow.ViewModel
{
    public enum AboutWindowProductTiers
    {
        Unknown,
        Free,
        Standard,
        Plus,
        Premium,
        ZENNONIX
    }
}
