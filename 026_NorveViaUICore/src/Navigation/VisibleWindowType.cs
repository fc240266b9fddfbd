namespace NorveVia.UI.Core.Navigation;
/// <summary>
/// Type of visible window.
/// </summary>
public enum VisibleWindowType
{
    /// <summary>
    /// Main window.
    /// </summary>
    MainWindow,

    /// <summary>
    /// Secondary window.
    /// </summary>
    SecondaryWindow,

    /// <summary>
    /// Alert window.
    /// </summary>
    Alert,

    /// <summary>
    /// Balloon window.
    /// </summary>
    Balloon,

    Main,
    Window,
    Core,
    Modal,
    Multiple,
    Child,
    Dialog
}
