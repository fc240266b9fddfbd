using System.Windows.Controls;

namespace NorveVia.Kis.UI.Ipm.IpmNews.View
{
    /// <summary>
    /// The news list page of the main window; its view model is NewsListPageViewModel.
    /// </summary>
    public partial class NewsListPage : UserControl
    {
        public NewsListPage()
        {
            InitializeComponent();
        }
    }
}
