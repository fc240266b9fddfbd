namespace NorveVia.Kes.UI.Settings.View.Additional.PasswordControl
{
    using System.Windows.Controls;

    /// <summary>
    /// Класс обёртка для принципала Основная группа защиты паролем
    /// </summary>
    public partial class KesMainPrincipalSettingsPage : UserControl
    {
        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="KesMainPrincipalSettingsPage"/>
        /// </summary>
        public KesMainPrincipalSettingsPage()
        {
            // Builds the main group principal layout; any code added here that uses named controls
            // goes after.
            this.InitializeComponent();
        }
    }
}
