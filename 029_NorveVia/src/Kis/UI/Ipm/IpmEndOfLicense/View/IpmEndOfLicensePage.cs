/*
 * Code-behind for the end-of-license page that only builds its markup-defined content.
 */
using NorveVia.UI.Core.Browser.View.PositionManager;

namespace NorveVia.Kis.UI.Ipm.IpmEndOfLicense.View
{
    public partial class IpmEndOfLicensePage
    {
        public IpmEndOfLicensePage()
        {
            InitializeComponent();
        }
    }
}
