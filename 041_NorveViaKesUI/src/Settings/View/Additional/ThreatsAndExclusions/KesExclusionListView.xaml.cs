namespace NorveVia.Kes.UI.Settings.View.Additional.ThreatsAndExclusions
{
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for KesExclusionListView.xaml
    /// </summary>
    public partial class KesExclusionListView : UserControl
    {
        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="KesExclusionListView"/>
        /// </summary>
        public KesExclusionListView()
        {
            // Loads KesExclusionListView.xaml; the markup's x:Class must match the namespace
            // above, not the folder.
            InitializeComponent();
        }
    }
}
