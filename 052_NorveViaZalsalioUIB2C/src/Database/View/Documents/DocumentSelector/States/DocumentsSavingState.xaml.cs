/*
 * Empty UserControl code-behind; the partial class pairs with generated code that defines
 * InitializeComponent from XAML.
 */
using System.Windows.Controls;

namespace NorveVia.Zalsalio.UI.B2C.Database.View.Documents.DocumentSelector.States
{
    public partial class DocumentsSavingState : UserControl
    {
        public DocumentsSavingState()
        {
            InitializeComponent();
        }
    }
}
