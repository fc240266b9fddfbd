namespace NorveVia.Kes.UI.Settings.View.Additional.ThreatsAndExclusions
{
    using System.Windows;

    /// <summary>
    /// Interaction logic for KesExclusionPageApp.xaml
    /// </summary>
    public partial class KesExclusionPageApp : Window
    {
        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="KesExclusionPageApp"/>
        /// </summary>
        public KesExclusionPageApp()
        {
            // Sets the window properties and content from KesExclusionPageApp.xaml; call it before
            // the window is shown.
            InitializeComponent();
        }
    }
}
