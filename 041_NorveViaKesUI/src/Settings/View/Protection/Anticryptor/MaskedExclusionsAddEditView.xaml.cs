/*
 * Sealed WPF user control with no logic in code; its constructor only loads the XAML markup.
 */
namespace NorveVia.Kes.UI.Settings.View.Protection.Anticryptor
{
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for MaskedExclusionsAddEditView.xaml
    /// </summary>
    public sealed partial class MaskedExclusionsAddEditView : UserControl
    {
        public MaskedExclusionsAddEditView()
        {
            // Named elements from the markup exist only after this call.
            InitializeComponent();
        }
    }
}
