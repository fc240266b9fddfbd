using System.Windows.Controls;

namespace NorveVia.Ksde.UI.Support.View
{
    /// <summary>
    /// The support page of the main window (the view launcher's ShowSupport).
    /// </summary>
    public partial class SupportMainView : UserControl
    {
        public SupportMainView()
        {
            InitializeComponent();
        }
    }
}
