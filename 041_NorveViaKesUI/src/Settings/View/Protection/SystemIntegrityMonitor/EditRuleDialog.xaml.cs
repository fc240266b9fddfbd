/*
 * Code-behind for a rule-editing dialog whose layout is defined in XAML, based on
 * ConfirmationSettingsControl.
 */
using System.Windows;
using NorveVia.Kes.UI.Settings.View.Protection.SystemIntegrityMonitor.UserControls;
using NorveVia.Kis.UI.Settings.Localization;
using NorveVia.Kis.UI.Settings.UserControls;
using NorveVia.UI.Framework.Controls.Utils;

namespace NorveVia.Kes.UI.Settings.View.Protection.SystemIntegrityMonitor;

public sealed partial class EditRuleDialog : ConfirmationSettingsControl
{
    public EditRuleDialog()
    {
        // This loads the XAML markup and connects its named elements, so the dialog would show
        // nothing without it.
        InitializeComponent();
    }
}
