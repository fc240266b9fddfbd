/*
 * Code-behind for a plain WPF UserControl whose constructor only loads its XAML-defined layout.
 */
using System.Windows.Controls;

namespace NorveVia.Kes.UI.Settings.View.Protection.Anticryptor
{
    public sealed partial class ExclusionComputersAddEditView : UserControl
    {
        public ExclusionComputersAddEditView()
        {
            InitializeComponent();
        }
    }
}
