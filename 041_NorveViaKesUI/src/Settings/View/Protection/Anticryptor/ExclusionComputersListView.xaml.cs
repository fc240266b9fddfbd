/*
 * Sealed WPF user control whose code-behind only loads its XAML markup, with no state or handlers.
 */
namespace NorveVia.Kes.UI.Settings.View.Protection.Anticryptor
{
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for ExclusionComputersListView.xaml
    /// </summary>
    public sealed partial class ExclusionComputersListView : UserControl
    {
        public ExclusionComputersListView()
        {
            // Creates the markup-defined content before the control is used.
            InitializeComponent();
        }
    }
}
