namespace NorveVia.Platform.UI.Shell.MainWindow.Services
{
    /// <summary>
    /// Visual layouts of the main window.
    /// </summary>
    public enum MainWindowVisualType
    {
        Default,
        Chat,
        SalesPitches,
        // The look the licence-downgraded page asks for; no file gives a value: the next value.
        Colorful
    }
}
