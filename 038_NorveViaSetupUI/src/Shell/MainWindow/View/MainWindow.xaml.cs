using System.Windows;

namespace NorveVia.Setup.UI.Shell.MainWindow.View
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// InitializeComponent loads MainWindow.xaml, which defines only the WindowHeader grid.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
        }
    }
}
