/*
 * Sealed WPF user control whose code-behind holds no state and only loads its XAML markup.
 */
namespace NorveVia.Kes.UI.Settings.View.Protection.Anticryptor
{
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for MaskedExclusionsListView.xaml
    /// </summary>
    public sealed partial class MaskedExclusionsListView : UserControl
    {
        public MaskedExclusionsListView()
        {
            // Creates the markup-defined content for this control.
            InitializeComponent();
        }
    }
}
