namespace NorveVia.Pure.RestoreTool.Visuals
{
    /// <summary>
    /// Holds nothing: RestoreToolLoader creates one before the UI thread starts, so the visuals'
    /// static setup runs first.
    /// </summary>
    public sealed class DummyForLoading
    {
    }
}
