/*
 * The three phrase lists in anti-spam settings: allowed phrases, blocked phrases and obscene
 * words.
 */
namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.AntiSpam
{
    public enum PhrasesKind
    {
        AllowedPhrases,
        BlockedPhrases,
        ObsceneWords
    }
}
