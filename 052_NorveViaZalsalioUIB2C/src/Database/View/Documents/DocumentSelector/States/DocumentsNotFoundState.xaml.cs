/*
 * Minimal code-behind whose only work is InitializeComponent, which builds the elements declared
 * in the matching XAML.
 */
using System.Windows.Controls;

namespace NorveVia.Zalsalio.UI.B2C.Database.View.Documents.DocumentSelector.States
{
    public partial class DocumentsNotFoundState : UserControl
    {
        public DocumentsNotFoundState()
        {
            InitializeComponent();
        }
    }
}
