namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.ViewModel
{
    /// <summary>
    /// Loading, filled or error state of the compromised email list view.
    /// </summary>
    public enum ListState
    {
        Loading, Filled, Error,
    }
}
