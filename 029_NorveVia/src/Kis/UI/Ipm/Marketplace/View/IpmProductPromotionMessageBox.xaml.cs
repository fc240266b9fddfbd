namespace NorveVia.Kis.UI.Ipm.Marketplace.View
{
    /// <summary>
    /// The marketplace product promotion message box window; its view model hosts the offer's page.
    /// </summary>
    public partial class IpmProductPromotionMessageBox
    {
        public IpmProductPromotionMessageBox()
        {
            this.InitializeComponent();
        }
    }
}
