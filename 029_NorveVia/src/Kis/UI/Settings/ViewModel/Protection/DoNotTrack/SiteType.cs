namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.DoNotTrack
{
    /// <summary>
    /// The Do Not Track site lists: the partners' sites and the sites it is incompatible with.
    /// </summary>
    public enum SiteType
    {
        Partner,
        Incompatible
    }
}
