namespace NorveVia.Kis.UI.Support.ViewModel
{
    /// <summary>
    /// The choice made in the start-trace confirmation. None (the default) is kept when the dialog
    /// closes with neither command, and starts nothing.
    /// </summary>
    public enum StartTraceResult
    {
        None,
        KeepAndStart,
        DeleteAndStart
    }
}
