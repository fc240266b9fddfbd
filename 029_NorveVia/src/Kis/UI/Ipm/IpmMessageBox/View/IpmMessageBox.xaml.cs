/*
 * Code-behind for the IPM message box window that only builds its markup content.
 */
using NorveVia.UI.Core.Browser.View.PositionManager;

namespace NorveVia.Kis.UI.Ipm.IpmMessageBox.View
{
    public partial class IpmMessageBox
    {
        public IpmMessageBox()
        {
            this.InitializeComponent();
        }
    }
}
