/*
 * Sealed WPF user control; the class adds no logic and its constructor only loads the XAML.
 */
namespace NorveVia.Kes.UI.Settings.View.Protection.Anticryptor
{
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for ProtectionScopeListView.xaml
    /// </summary>
    public sealed partial class ProtectionScopeListView : UserControl
    {
        public ProtectionScopeListView()
        {
            // Named elements from the markup exist only after this call.
            InitializeComponent();
        }
    }
}
