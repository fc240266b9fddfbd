using System.Windows.Controls;

namespace NorveVia.Ksde.UI.Ipm.View.Controls
{
    /// <summary>
    /// Interaction logic for NewsArticleToolBar.xaml
    /// </summary>
    public partial class NewsArticleToolBar : UserControl
    {
        public NewsArticleToolBar()
        {
            // Loads the toolbar's XAML; anything touching named elements must come after this
            // call.
            InitializeComponent();
        }
    }
}
