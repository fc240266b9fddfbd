/*
 * Code-behind for the support tools view, a ConfirmationSettingsControl; it only loads XAML.
 */
using NorveVia.Kis.UI.Settings.UserControls;

namespace NorveVia.Kes.UI.Support.View;

public partial class KesSupportToolsView : ConfirmationSettingsControl
{
    public KesSupportToolsView()
    {
        InitializeComponent();
    }
}
