using System.ComponentModel;

namespace NorveVia.UI.Core.Visuals.Controls.AutoCompleteTextBox;

/// <summary>
/// One entry of an auto-complete list: three text parts that a derived completion names
/// (for example the typed input and the suggested rest), updated together.
/// </summary>
public abstract class AutoCompletion : INotifyPropertyChanged
{
    public event PropertyChangedEventHandler PropertyChanged;

    public string Item1 { get; private set; }

    public string Item2 { get; private set; }

    public string Item3 { get; private set; }

    protected void Update(string item1, string item2, string item3)
    {
        Item1 = item1;
        Item2 = item2;
        Item3 = item3;
        // One notification for all parts, so bindings read a consistent set.
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(string.Empty));
    }
}
