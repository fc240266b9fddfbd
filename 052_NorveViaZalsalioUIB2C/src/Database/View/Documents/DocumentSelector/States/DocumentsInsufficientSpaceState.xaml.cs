/*
 * WPF UserControl shell: all of its content comes from the paired XAML, which each new instance
 * loads when constructed.
 */
using System.Windows.Controls;

namespace NorveVia.Zalsalio.UI.B2C.Database.View.Documents.DocumentSelector.States
{
    public partial class DocumentsInsufficientSpaceState : UserControl
    {
        public DocumentsInsufficientSpaceState()
        {
            InitializeComponent();
        }
    }
}
