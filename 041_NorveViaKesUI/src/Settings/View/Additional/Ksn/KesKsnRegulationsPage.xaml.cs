namespace NorveVia.Kes.UI.Settings.View.Additional.Ksn
{
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for KesKsnRegulationsPage.xaml
    /// </summary>
    public partial class KesKsnRegulationsPage : UserControl
    {
        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="KesKsnRegulationsPage"/>
        /// </summary>
        public KesKsnRegulationsPage()
        {
            // Loads KesKsnRegulationsPage.xaml; elements named in that markup exist only after
            // this returns.
            InitializeComponent();
        }
    }
}
