using System.Windows;




namespace NorveVia.UI.Platform.Views
{
    /// <summary>
    /// Logika interakcyjna dla klasy App.xaml
    /// </summary>
    public partial class App: Application
    {
        /// <summary>
        /// Конструктор.
        /// </summary>
        public App()
        {
            // Loads the resources and startup settings declared in App.xaml; without it the
            // application resource dictionary stays empty.
            InitializeComponent();
        }
    }
}
