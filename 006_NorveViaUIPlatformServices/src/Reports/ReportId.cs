namespace NorveVia.UI.Platform.Services.Reports
{
    /// <summary>
    /// Names one report event to select when the reports view opens: its event id and its time
    /// stamp as a UTC file time. Null selects none.
    /// </summary>
    public class ReportId
    {
        public uint EventId { get; set; }

        public long TimeStamp { get; set; }
    }
}
