using System.Windows.Controls;

namespace NorveVia.UI.Core.Visuals.Controls.AutoCompleteTextBox;

/// <summary>
/// The path box of the path browse dialog: a text box that the dialogs' XAML places by name.
/// </summary>
public class AutoCompleteTextBox : TextBox
{
}
