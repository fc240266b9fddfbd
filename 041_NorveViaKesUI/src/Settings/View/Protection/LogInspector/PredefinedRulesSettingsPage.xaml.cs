namespace NorveVia.Kes.UI.Settings.View.Protection.LogInspector
{
    using System.Windows.Controls;

    /// <summary>
    /// The settings page the KES navigator and module name for its view model. The plainest
    /// markup: no markup of this page is here, so it shows nothing.
    /// </summary>
    public partial class PredefinedRulesSettingsPage : UserControl
    {
        public PredefinedRulesSettingsPage()
        {
            this.InitializeComponent();
        }
    }
}
