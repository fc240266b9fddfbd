namespace NorveVia.UI.Framework.UiKit.Interactivity
{
    /// <summary>
    /// The answer to a "save the changes?" question.
    /// </summary>
    public enum SaveDataDecision
    {
        Yes,
        No,
        Cancel
    }
}
