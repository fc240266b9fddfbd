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
        // Named by the Kes activation wizard; no value is given anywhere: the next free one.
        VisualTree,
        // The look the licence-downgraded page asks for; no file gives a value: the next value.
        Colorful,
        // Named by the removable drives scan settings page; no file gives a value: the next one.
        VisualStateApplyingOnMainWindowObtainFocus,
        // The look the uninstall survey page asks for; no file gives a value: the next one.
        Simple
    }
}
