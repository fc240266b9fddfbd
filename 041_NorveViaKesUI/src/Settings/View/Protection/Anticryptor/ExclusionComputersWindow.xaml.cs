/*
 * Sealed WPF window whose code-behind only loads its XAML markup and holds no state of its own.
 */
namespace NorveVia.Kes.UI.Settings.View.Protection.Anticryptor
{
    using System.Windows;

    /// <summary>
    /// Interaction logic for ExclusionComputersWindow.xaml
    /// </summary>
    public sealed partial class ExclusionComputersWindow : Window
    {
        public ExclusionComputersWindow()
        {
            // Builds the window content from markup.
            InitializeComponent();
        }
    }
}
