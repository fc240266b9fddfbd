namespace NorveVia.Platform.UI.Shell.MainWindow.Services
{
    /// <summary>
    /// Visual layouts of the main window.
    /// </summary>
    public enum MainWindowVisualType
    {
        Default,
        Chat,
        SalesPitches
    }
}
