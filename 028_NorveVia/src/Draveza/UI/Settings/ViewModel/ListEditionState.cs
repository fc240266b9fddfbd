namespace NorveVia.Kis.UI.Settings.ViewModel
{
    /// <summary>
    /// State of a list editor; List is the default, and the other values are the editing modes.
    /// </summary>
    public enum ListEditionState
    {
        List,
        Add,
        Edit,
        GroupEdit,
        Choose,
        // Adding several items at once (the Kes anticryptor lists; appended, the next free value).
        EditingItems
    }
}
