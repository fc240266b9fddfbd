using System.Windows;

namespace NorveVia.Kis.UI.RebootPage.View
{
    /// <summary>
    /// Страница с информацией о необходимости перезагрузить ОС windows 
    /// </summary>
    public partial class RebootPageWindow : Window
    {
        /// <summary>
        /// Конструктор.
        /// </summary>
        public RebootPageWindow()
        {
            // Only loads the XAML; no data context is assigned here.
            InitializeComponent();
        }
    }
}
