/*
 * Code-behind for a user control whose content comes entirely from its markup.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Support.View
{
    public partial class PrivacyPolicyView : UserControl
    {
        public PrivacyPolicyView()
        {
            InitializeComponent();
        }
    }
}
