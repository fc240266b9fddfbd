/*
 * Elements named in XAML exist only after the constructor's InitializeComponent call in this
 * otherwise empty UserControl.
 */
using System.Windows.Controls;

namespace NorveVia.Zalsalio.UI.B2C.Database.View.Documents.DocumentSelector.States
{
    public partial class DocumentsSavingErrorState : UserControl
    {
        public DocumentsSavingErrorState()
        {
            InitializeComponent();
        }
    }
}
