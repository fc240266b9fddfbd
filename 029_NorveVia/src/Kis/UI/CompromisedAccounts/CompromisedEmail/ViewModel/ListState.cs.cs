namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.ViewModel
{
    /// <summary>
    /// Loading, filled, error or cancelled state of the compromised email list view.
    /// </summary>
    public enum ListState
    {
        Loading, Filled, Error,
        Cancelled,
    }
}
