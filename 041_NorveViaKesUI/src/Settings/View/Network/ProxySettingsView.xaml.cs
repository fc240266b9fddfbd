namespace NorveVia.Kes.UI.Settings.View.Network
{
    using System.Windows.Controls;

    /// <summary>
    /// Страница настроек прокси сервера.
    /// </summary>
    public partial class ProxySettingsView : UserControl
    {
        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="ProxySettingsView"/>
        /// </summary>
        public ProxySettingsView()
        {
            // Loads the proxy page layout; named controls exist only after this returns.
            InitializeComponent();
        }
    }
}
