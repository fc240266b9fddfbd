using System.Windows.Controls;

namespace NorveVia.Kis.UI.News.View
{
    /// <summary>
    /// The news article page of the main window; its view model is NewsArticlePageViewModel.
    /// </summary>
    public partial class NewsArticlePage : UserControl
    {
        public NewsArticlePage()
        {
            InitializeComponent();
        }
    }
}
