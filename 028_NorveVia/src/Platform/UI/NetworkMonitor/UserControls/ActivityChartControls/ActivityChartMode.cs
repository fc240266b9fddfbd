/*
 * Lists activity chart scaling modes; Percents is 0 and the default.
 */
namespace NorveVia.Platform.UI.NetworkMonitor.UserControls.ActivityChartControls
{
    public enum ActivityChartMode
    {
        Percents,
        Auto,
        FixedZeroLevel
    }
}
