namespace NorveVia.Kes.UI.Settings.View.Additional.PasswordControl
{
    using System.Windows.Controls;

    /// <summary>
    /// Класс обёртка для принципала Everyone защиты паролем
    /// </summary>
    public partial class KesEveryonePrincipalSettingsPage : UserControl
    {
        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="KesEveryonePrincipalSettingsPage"/>
        /// </summary>
        public KesEveryonePrincipalSettingsPage()
        {
            // Loads the Everyone principal layout; named controls are unavailable until it
            // returns, so keep it first.
            this.InitializeComponent();
        }
    }
}
