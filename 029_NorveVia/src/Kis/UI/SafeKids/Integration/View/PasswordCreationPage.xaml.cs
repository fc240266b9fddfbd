using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.SafeKids.Integration.View;

/// <summary>
/// Interaction logic for PasswordCreationPage.xaml
/// </summary>
public partial class PasswordCreationPage : UserControl {
    /// <summary>
    /// The page is defined entirely in its XAML. There is no extra logic here.
    /// </summary>
    public PasswordCreationPage() {
        InitializeComponent();
    }
}
