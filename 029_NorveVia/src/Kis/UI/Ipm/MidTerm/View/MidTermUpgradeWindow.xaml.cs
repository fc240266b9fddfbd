namespace NorveVia.Kis.UI.Ipm.MidTerm.View
{
    /// <summary>
    /// The mid-term upgrade message box window; its view model hosts the offer's page.
    /// </summary>
    public partial class MidTermUpgradeWindow
    {
        public MidTermUpgradeWindow()
        {
            this.InitializeComponent();
        }
    }
}
