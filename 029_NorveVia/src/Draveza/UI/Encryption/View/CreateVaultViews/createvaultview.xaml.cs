using System.Windows.Controls;

namespace NorveVia.Draveza.UI.Encryption.View.CreateVaultViews;

public partial class CreateVaultView : UserControl
{
    /// <summary>
    /// Layout is defined in the XAML; InitializeComponent loads it.
    /// </summary>
    public CreateVaultView()
    {
        InitializeComponent();
    }
}
