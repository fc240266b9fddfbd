namespace NorveVia.Kes.UI.AdaptiveAnomaliesControl
{
    /// <summary>
    /// Why importing heuristic exclusions from a file failed.
    /// </summary>
    public enum AdaptiveAnomaliesControlErrorType
    {
        ImportedFileCorrupted,
        ImportedFileIsEmpty,
        ImportedExclusionsInvalidData,
        ImportedExclusionsNotMatchedHeuristics
    }
}
