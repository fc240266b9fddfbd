using System.Windows.Controls;

using NorveVia.UI.Framework.Guards;

namespace NorveVia.Ksde.UI.Settings.View;

/// <summary>
/// Представление редактирования списка надежных Wi-Fi сетей
/// </summary>
public partial class WiFiSettingsEdit: UserControl
{
    /// <summary>
    /// Конструктор по умолчанию
    /// </summary>
    public WiFiSettingsEdit()
    {
        // Loads the XAML markup; named elements stay null until this call returns.
        InitializeComponent();
    }
}
