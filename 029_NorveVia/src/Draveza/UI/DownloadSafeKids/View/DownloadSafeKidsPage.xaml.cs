using System.Windows.Controls;

namespace NorveVia.Kis.UI.DownloadSafeKids.View
{
    /// <summary>
    /// Interaction logic for DownloadSafeKidsPage
    /// </summary>
    public partial class DownloadSafeKidsPage : UserControl
    {
        /// <summary>
        /// Инициализирует экземпляр класса <see cref="DownloadSafeKidsPage"/>
        /// </summary>
        public DownloadSafeKidsPage()
        {
            // Loads the page from its XAML; the class adds nothing beyond this.
            InitializeComponent();
        }
    }
}
