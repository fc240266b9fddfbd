namespace NorveVia.Kes.UI.AdaptiveAnomaliesControl
{
    /// <summary>
    /// State of a heuristic as shown on its editing page. No member is named by the code yet.
    /// </summary>
    public enum HeuristicState
    {
    }
}
