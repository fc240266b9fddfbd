namespace NorveVia.Kes.UI.Settings.View.Protection.KSVLA
{
    using System.Windows.Controls;

    /// <summary>
    /// The settings page the KES navigator and module name for its view model. The plainest
    /// markup: no markup of this page is here, so it shows nothing.
    /// </summary>
    public partial class KsvlaSvmSettingsPage : UserControl
    {
        public KsvlaSvmSettingsPage()
        {
            this.InitializeComponent();
        }
    }
}
