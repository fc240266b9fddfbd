using System.Windows.Controls;

namespace NorveVia.Kis.UI.CheckHosts.View
{
    /// <summary>
    /// Interaction logic for CheckHostsCured.xaml
    /// </summary>
    public partial class CheckHostsCured : UserControl
    {
        /// <summary>
        /// Builds the control from its XAML markup.
        /// </summary>
        public CheckHostsCured()
        {
            InitializeComponent();
        }
    }
}
