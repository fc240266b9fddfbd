using System.Windows.Controls;

namespace NorveVia.Ksde.UI.Support.View
{
    /// <summary>
    /// The support tools page of the main window (the view launcher's ShowSupportTools).
    /// </summary>
    public partial class SupportToolsView : UserControl
    {
        public SupportToolsView()
        {
            InitializeComponent();
        }
    }
}
