/*
 * Code-behind for the accounts control. Its ReplaceableView attribute sets
 * ParentalControlPasswordProtectedViewReplacementController as the ReplacementControllerType, and
 * its constructor only loads the XAML.
 */
using NorveVia.Kis.UI.ParentalControl.Service;
using System.Windows.Controls;
using NorveVia.UI.Core.Wpf.ViewReplacement;

namespace NorveVia.Kis.UI.ParentalControl.View
{
    [ReplaceableView(
         ReplacementControllerType = typeof(ParentalControlPasswordProtectedViewReplacementController))]
    public sealed partial class Accounts : UserControl
    {
        public Accounts()
        {
            InitializeComponent();
        }
    }
}
