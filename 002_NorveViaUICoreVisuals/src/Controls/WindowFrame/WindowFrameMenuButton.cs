namespace NorveVia.UI.Core.Visuals.Controls.WindowFrame
{
    /// <summary>
    /// A window frame button that opens a menu (such as the help menu); the menu comes from its style.
    /// </summary>
    public class WindowFrameMenuButton : WindowFrameButton
    {
    }
}
