namespace NorveVia.Kes.UI.Settings.View.Additional.ThreatsAndExclusions
{
    using NorveVia.Kis.UI.Settings.UserControls;

    /// <summary>
    /// Класс представляет собой страницу настроек отдельного компонента "Угрозы и исключения".
    /// </summary>
    public partial class StandaloneThreatsAndExclusionsSettingsPage : ConfirmationSettingsControl
    {
        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="StandaloneThreatsAndExclusionsSettingsPage"/>
        /// </summary>
        public StandaloneThreatsAndExclusionsSettingsPage()
        {
            // Builds the page from markup whose root must declare ConfirmationSettingsControl,
            // matching this class's base, or compilation fails.
            InitializeComponent();
        }
    }
}
