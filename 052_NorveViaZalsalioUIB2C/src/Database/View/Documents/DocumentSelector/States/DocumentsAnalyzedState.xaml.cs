/*
 * Code-behind for a WPF UserControl with no logic beyond loading its XAML in the constructor.
 */
using System.Windows.Controls;

namespace NorveVia.Zalsalio.UI.B2C.Database.View.Documents.DocumentSelector.States
{
    public partial class DocumentsAnalyzedState : UserControl
    {
        public DocumentsAnalyzedState()
        {
            InitializeComponent();
        }
    }
}
