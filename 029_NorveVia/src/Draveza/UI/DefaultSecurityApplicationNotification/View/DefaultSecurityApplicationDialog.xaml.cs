using System.Windows;

namespace NorveVia.Kis.UI.DefaultSecurityApplicationNotification.View
{
    /// <summary>
    /// Окно, уведомляющее пользователя, что продукт не назначен основным защитным решением
    /// </summary>
    public partial class DefaultSecurityApplicationDialog : Window
    {
        /// <summary>
        /// Создает экземпляр класса <see cref="DefaultSecurityApplicationDialog"/>
        /// </summary>
        public DefaultSecurityApplicationDialog()
        {
            // Loads the window from its XAML; the class adds nothing beyond this.
            InitializeComponent();
        }
    }
}
