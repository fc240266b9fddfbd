using System.Windows.Controls;

using NorveVia.UI.Framework.Guards;

namespace NorveVia.Ksde.UI.Settings.View;

/// <summary>
/// Представление правил split tunneling
/// </summary>
public partial class SplitTunnelingSettingsEnabledView: UserControl
{
    /// <summary>
    /// Контруктор по умолчанию
    /// </summary>
    public SplitTunnelingSettingsEnabledView()
    {
        // Loads the XAML markup; named elements stay null until this call returns.
        InitializeComponent();
    }
}
