namespace NorveVia.Kis.UI.Reporting.ViewModel.NewReports
{
    /// <summary>
    /// One events pane: its type and the report group it is listed under.
    /// </summary>
    public sealed record PaneDescription(EventsPaneType PaneType, ReportGroup Group);
}
