namespace NorveVia.Platform.UI.Settings.ViewModel.Protection.WebAntivirus
{
    /// <summary>
    /// Represents target url rules list.
    /// </summary>
    public enum ListType
    {
        /// <summary>
        /// TrustedList is 0, so a default ListType is the trusted list.
        /// </summary>
        TrustedList = 0,
        BlackList = 1,
        WhiteList = 2
    }
}
