/*
 * Sealed WPF window whose code-behind adds no state or handlers, only loading its XAML.
 */
namespace NorveVia.Kes.UI.Settings.View.Protection.Anticryptor
{
    using System.Windows;

    /// <summary>
    /// Interaction logic for MaskedExclusionsWindow.xaml
    /// </summary>
    public sealed partial class MaskedExclusionsWindow : Window
    {
        public MaskedExclusionsWindow()
        {
            // Builds the window content from markup.
            InitializeComponent();
        }
    }
}
