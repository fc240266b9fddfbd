namespace NorveVia.Kes.UI.Settings.View.Performance
{
    using NorveVia.Kis.UI.Settings.UserControls;

    /// <summary>
    /// Страница с настройками производительности.
    /// </summary>
    public partial class KesPerformanceSettingsPage : ConfirmationSettingsControl
    {
        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="KesPerformanceSettingsPage"/>
        /// </summary>
        public KesPerformanceSettingsPage()
        {
            // Builds the page from its markup, whose root element must declare
            // ConfirmationSettingsControl to match.
            InitializeComponent();
        }
    }
}
