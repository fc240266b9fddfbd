using System.Windows.Controls;

namespace NorveVia.Ksde.UI.Settings.View;

/// <summary>
/// Представление списка надежных Wi-Fi сетей
/// </summary>
public partial class WiFiSettingsList: UserControl
{
    /// <summary>
    /// Конструктор по умолчанию
    /// </summary>
    public WiFiSettingsList()
    {
        // Loads the XAML markup; named elements are null until it returns.
        InitializeComponent();
    }
}
