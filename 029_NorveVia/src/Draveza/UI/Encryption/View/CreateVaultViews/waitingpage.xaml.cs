/*
 * Code-behind for a user control; the constructor only loads its XAML.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Encryption.View.CreateVaultViews;

public partial class WaitingPage : UserControl
{
    public WaitingPage()
    {
        InitializeComponent();
    }
}
