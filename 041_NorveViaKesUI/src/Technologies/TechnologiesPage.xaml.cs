namespace NorveVia.Kes.UI.Technologies;

using System.Windows.Controls;

/// <summary>
/// The technologies page.
/// </summary>
public partial class TechnologiesPage : UserControl
{
    /// <summary>
    /// Initializes a new instance of the <see cref="TechnologiesPage"/> class.
    /// </summary>
    public TechnologiesPage()
    {
        // The page markup is empty, so this only loads an empty UserControl.
        this.InitializeComponent();
    }
}
