using System.Windows.Controls;

namespace NorveVia.Draveza.UI.Encryption.View.CreateVaultViews;

public partial class WaitingPage : UserControl
{
    /// <summary>
    /// Layout is defined in the XAML; InitializeComponent loads it.
    /// </summary>
    public WaitingPage()
    {
        InitializeComponent();
    }
}
