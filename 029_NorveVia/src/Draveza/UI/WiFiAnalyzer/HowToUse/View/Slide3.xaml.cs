namespace NorveVia.Kis.UI.WiFiAnalyzer.HowToUse.View
{
    /// <summary>
    /// Логика взаимодействия для Slide3.xaml
    /// </summary>
    public sealed partial class Slide3
    {
        /// <summary>
        /// All content comes from Slide3.xaml.
        /// </summary>
        public Slide3()
        {
            // Applies the slide's markup to this instance.
            this.InitializeComponent();
        }
    }
}
