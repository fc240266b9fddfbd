/*
 * WPF user control code-behind whose constructor only builds the control from its XAML markup.
 */
using System.Windows.Controls;

namespace NorveVia.Zalsalio.UI.B2C.Database.View.Documents.DocumentSelector
{
    public partial class DocumentSelectorView : UserControl
    {
        public DocumentSelectorView()
        {
            InitializeComponent();
        }
    }
}
