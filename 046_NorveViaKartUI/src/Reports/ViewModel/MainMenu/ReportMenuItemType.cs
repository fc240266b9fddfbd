namespace NorveVia.Kart.UI.Reports.ViewModel.MainMenu
{
    /// <summary>
    /// Items of the reports window menu: the three reports with content, then the promoted ones.
    /// </summary>
    public enum ReportMenuItemType
    {
        Protection,
        Vulnerability,
        Malware,
        FullScan,
        CriticalError
    }
}
