using System.Windows.Controls;

namespace NorveVia.Kis.UI.Protection.View
{
    /// <summary>
    /// The protection page of the main window; its view model is ProtectionPageViewModel.
    /// </summary>
    public partial class ProtectionPage : UserControl
    {
        public ProtectionPage()
        {
            InitializeComponent();
        }
    }
}
