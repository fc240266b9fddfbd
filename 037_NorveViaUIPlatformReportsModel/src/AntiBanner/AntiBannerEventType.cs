namespace NorveVia.UI.Platform.Reports.Model.AntiBanner
{
    /// <summary>
    /// Which anti-banner record an AntiBannerEvent was built from.
    /// </summary>
    public enum AntiBannerEventType
    {
        AntiBanner,
        AntiBannerUrlBasedBlock,
        AntiBannerAppBasedBlock,
    }
}
