namespace NorveVia.Kes.UI.Settings.View.Additional.ThreatsAndExclusions.Exclusions
{
    using System.Windows;

    /// <summary>
    /// Interaction logic for KesExclusionsPage.xaml
    /// </summary>
    public partial class KesExclusionsPage : Window
    {
        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="KesExclusionsPage"/>
        /// </summary>
        public KesExclusionsPage()
        {
            // The namespace includes Exclusions although the file sits a folder higher; x:Class
            // must match it.
            InitializeComponent();
        }
    }
}
