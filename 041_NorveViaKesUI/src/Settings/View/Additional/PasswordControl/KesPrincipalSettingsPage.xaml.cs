namespace NorveVia.Kes.UI.Settings.View.Additional.PasswordControl
{
    using System.Windows.Controls;

    /// <summary>
    /// Класс обёртка для принципала защиты паролем
    /// </summary>
    public partial class KesPrincipalSettingsPage : UserControl
    {
        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="KesPrincipalSettingsPage"/>
        /// </summary>
        public KesPrincipalSettingsPage()
        {
            // Loads KesPrincipalSettingsPage.xaml; the Everyone and main group pages load their
            // own separate layouts.
            this.InitializeComponent();
        }
    }
}
