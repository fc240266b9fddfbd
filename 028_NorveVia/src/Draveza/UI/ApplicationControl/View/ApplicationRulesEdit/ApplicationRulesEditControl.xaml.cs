/*
 * User control that loads its XAML and, through KeepAlive returning true, asks Prism to keep it in
 * its region when deactivated.
 */
using Prism.Regions;

using System.Windows.Controls;

namespace NorveVia.Kis.UI.ApplicationControl.View.ApplicationRulesEdit
{
    public partial class ApplicationRulesEditControl : UserControl, IRegionMemberLifetime
    {
        /// <inheritdoc />
        public bool KeepAlive => true;

        public ApplicationRulesEditControl()
        {
            InitializeComponent();
        }
    }
}
