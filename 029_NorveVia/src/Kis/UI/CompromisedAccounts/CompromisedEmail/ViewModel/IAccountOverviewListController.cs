namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.ViewModel
{
    /// <summary>
    /// A list of account overviews: it controls both its regular-check and its recent-login
    /// items, so AccountOverviewFactory hands it to either kind of overview.
    /// </summary>
    public interface IAccountOverviewListController : IRegularCheckAccountOverviewListController, IRecentAuthAccountOverviewListController
    {
    }
}
