using System.Windows.Controls;

namespace NorveVia.Ksde.UI.Support.View
{
    /// <summary>
    /// The list of the files gathered for a problem report (the view launcher's ShowSupportFilesList).
    /// </summary>
    public partial class GatheredDataView : UserControl
    {
        public GatheredDataView()
        {
            InitializeComponent();
        }
    }
}
