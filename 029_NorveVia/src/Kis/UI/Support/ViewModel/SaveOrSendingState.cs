namespace NorveVia.Kis.UI.Support.ViewModel
{
    /// <summary>
    /// The state of the beta feedback save-or-send dialog.
    /// </summary>
    public enum SaveOrSendingState
    {
        Sending,
        Done,
        Error
    }
}
