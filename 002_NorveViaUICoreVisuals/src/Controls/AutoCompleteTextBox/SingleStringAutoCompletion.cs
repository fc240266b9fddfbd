namespace NorveVia.UI.Core.Visuals.Controls.AutoCompleteTextBox;

/// <summary>
/// A completion that is one whole text (a path of a browse dialog): the text is the first part.
/// </summary>
public sealed class SingleStringAutoCompletion : AutoCompletion
{
    private SingleStringAutoCompletion(string text)
    {
        Update(text, string.Empty, string.Empty);
    }

    public static SingleStringAutoCompletion Create(string text) => new(text);
}
