using NorveVia.UI.Core.Visuals.Controls.Wizard;

namespace NorveVia.Ksde.UI.Settings.View;

/// <summary>
/// Логика взаимодействия для WifiSettingsView.xaml
/// </summary>
public partial class WiFiSettingsView: WizardPage
{
    /// <summary>
    /// Конструктор по умолчанию
    /// </summary>
    public WiFiSettingsView()
    {
        // Loads the XAML markup; named elements are null until it returns.
        InitializeComponent();
    }
}
