using System.Windows;

namespace NorveVia.Kis.UI.Protection.View
{
    /// <summary>
    /// The pause-protection window; its view model is PauseProtectionViewModel.
    /// </summary>
    public partial class PauseProtectionWindow : Window
    {
        public PauseProtectionWindow()
        {
            InitializeComponent();
        }
    }
}
