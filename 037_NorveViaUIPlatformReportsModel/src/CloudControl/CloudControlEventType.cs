namespace NorveVia.UI.Platform.Reports.Model.CloudControl
{
    /// <summary>
    /// Which cloud control record a CloudControlEvent was built from: one value for each report
    /// type beside it.
    /// </summary>
    public enum CloudControlEventType
    {
        Application,
        Network,
        Profile,
    }
}
