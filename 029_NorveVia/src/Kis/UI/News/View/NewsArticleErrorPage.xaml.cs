/*
 * Code-behind for the news article error page; it only builds the component tree defined in XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.News.View
{
    public partial class NewsArticleErrorPage : UserControl
    {
        public NewsArticleErrorPage()
        {
            InitializeComponent();
        }
    }
}
