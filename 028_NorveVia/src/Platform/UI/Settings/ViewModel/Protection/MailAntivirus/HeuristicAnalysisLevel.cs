/*
 * Heuristic analysis depth, ordered Light 0, Medium 1, Deep 2.
 */
namespace NorveVia.Platform.UI.Settings.ViewModel.Protection.MailAntivirus
{
    public enum HeuristicAnalysisLevel
    {
        Light = 0,
        Medium = 1,
        Deep = 2
    }
}
