namespace NorveVia.Kes.UI.Settings.View.Additional.ThreatsAndExclusions
{
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for KesExclusionAppListView.xaml
    /// </summary>
    public partial class KesExclusionAppListView : UserControl
    {
        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="KesExclusionAppListView"/>
        /// </summary>
        public KesExclusionAppListView()
        {
            // The x:Class in the markup must use this namespace, which omits the Exclusions
            // folder.
            InitializeComponent();
        }
    }
}
