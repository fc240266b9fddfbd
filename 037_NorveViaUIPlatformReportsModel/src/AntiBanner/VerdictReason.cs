namespace NorveVia.UI.Platform.Reports.Model.AntiBanner
{
    /// <summary>
    /// Why the anti-banner blocked a request (AntiBannerEvent.VerdictReason; LocalizedAntiBannerEvent
    /// shows it through "Details_BlockReason_" plus the member name). No caller names a member and the
    /// native numbering is not here: values are shown by number.
    /// </summary>
    public enum VerdictReason
    {
    }
}
