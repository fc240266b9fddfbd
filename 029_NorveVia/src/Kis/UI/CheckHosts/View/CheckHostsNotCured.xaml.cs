using System.Windows.Controls;

namespace NorveVia.Kis.UI.CheckHosts.View
{
    /// <summary>
    /// Interaction logic for CheckHostsNotCured.xaml
    /// </summary>
    public partial class CheckHostsNotCured : UserControl
    {
        /// <summary>
        /// Builds the control from its XAML markup.
        /// </summary>
        public CheckHostsNotCured()
        {
            InitializeComponent();
        }
    }
}
