namespace NorveVia.Kes.UI.Settings.View.Protection.AdaptiveAnomaliesControl
{
    using NorveVia.Kis.UI.Settings.UserControls;

    /// <summary>
    /// Страница настроек компонента "Адаптивный контроль аномалий".
    /// </summary>
    public partial class AdaptiveAnomaliesControlSettingsPage : ConfirmationSettingsControl
    {
        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="AdaptiveAnomaliesControlSettingsPage"/>
        /// </summary>
        public AdaptiveAnomaliesControlSettingsPage()
        {
            // The markup root must declare ConfirmationSettingsControl as well, since both partial
            // declarations share one base class.
            InitializeComponent();
        }
    }
}
