using System.Collections.Generic;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Chat.Controls
{
    /// <summary>
    /// The buttons a chat message hands to the <see cref="ButtonsPanel"/> (ButtonsPanel.Buttons in XAML).
    /// </summary>
    public sealed class ButtonCollection : List<Button>
    {
    }
}
