/*
 * Code-behind for a XAML user control whose constructor only loads its markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.WiFiAnalyzer.View
{
    /// <summary>
    /// Логика взаимодействия для WiFiAnalyzerPage.xaml
    /// </summary>
    public sealed partial class WiFiAnalyzerPage : UserControl
    {
        public WiFiAnalyzerPage()
        {
            InitializeComponent();
        }
    }
}
