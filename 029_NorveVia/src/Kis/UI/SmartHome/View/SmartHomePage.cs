using System.Windows.Controls;

namespace NorveVia.Kis.UI.SmartHome.View
{
    /// <summary>
    /// The main window page of the smart home mode; its view model is SmartHomeViewModel.
    /// </summary>
    public class SmartHomePage : UserControl
    {
    }
}
