using System.Windows.Controls;

namespace NorveVia.Kis.UI.PatchManagement.UpdateList.View
{
    /// <summary>
    /// The main window page that lists the third-party application updates.
    /// </summary>
    public partial class ThirdPartyUpdateListView : UserControl
    {
        public ThirdPartyUpdateListView()
        {
            InitializeComponent();
        }
    }
}
