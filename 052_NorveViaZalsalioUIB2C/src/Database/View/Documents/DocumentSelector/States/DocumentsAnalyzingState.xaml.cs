/*
 * Partial UserControl class whose constructor calls the XAML-generated InitializeComponent and
 * adds no behaviour of its own.
 */
using System.Windows.Controls;

namespace NorveVia.Zalsalio.UI.B2C.Database.View.Documents.DocumentSelector.States
{
    public partial class DocumentsAnalyzingState : UserControl
    {
        public DocumentsAnalyzingState()
        {
            InitializeComponent();
        }
    }
}
