/*
 * Code-behind for a wizard page deriving from WizardPage; its constructor calls the base
 * constructor, then loads the page's XAML markup.
 */
namespace NorveVia.Kes.UI.Settings.View.Protection.DeviceControl.DeviceTypes
{
    using NorveVia.UI.Core.Visuals.Controls.Wizard;

    /// <summary>
    /// Interaction logic for DeviceTypeParametersPage.xaml
    /// </summary>
    public partial class DeviceTypeParametersPage: WizardPage
    {
        public DeviceTypeParametersPage()
            : base()
        {
            this.InitializeComponent();
        }
    }
}
