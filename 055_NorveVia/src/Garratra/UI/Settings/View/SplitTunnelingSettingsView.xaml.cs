using NorveVia.UI.Core.Visuals.Controls.Wizard;

namespace NorveVia.Ksde.UI.Settings.View;

/// <summary>
/// Логика взаимодействия для SplitTunnelingSettingsView.xaml
/// </summary>
public partial class SplitTunnelingSettingsView: WizardPage
{
    /// <summary>
    /// Конструктор по умолчанию
    /// </summary>
    public SplitTunnelingSettingsView()
    {
        // Loads the XAML markup; named elements stay null until this call returns.
        InitializeComponent();
    }
}
