/*
 * Code-behind for the move-to-trusted confirmation dialog; it only loads its XAML markup.
 */
using System.Windows.Controls;

namespace NorveVia.Kart.UI.Settings.View.BlockedItems.TabViews
{
    public partial class MoveToTrustedConfirmationDialog : UserControl
    {
        public MoveToTrustedConfirmationDialog()
        {
            InitializeComponent();
        }
    }
}
