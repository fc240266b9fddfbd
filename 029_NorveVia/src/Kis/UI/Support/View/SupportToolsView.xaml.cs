/*
 * Code-behind for a confirmation-settings control that loads its markup and returns KeepAlive
 * true, so Prism keeps the instance in its region after navigating away.
 */
using NorveVia.Kis.UI.Settings.UserControls;
using Prism.Regions;

namespace NorveVia.Kis.UI.Support.View
{
    public partial class SupportToolsView : ConfirmationSettingsControl, IRegionMemberLifetime
    {
        public bool KeepAlive => true;

        public SupportToolsView()
        {
            InitializeComponent();
        }
    }
}
