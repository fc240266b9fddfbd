/*
 * Holds a tracking service category paired with its request count as a read-only value that is set
 * once in the constructor.
 */
using NorveVia.UI.Platform.Reports.Model.Tracking;
using System.ComponentModel;

namespace NorveVia.Kis.UI.Alerts.ViewModel.SaasFeaturesPromo;

public sealed class DntCategoryStatistics
{
    public DntCategoryStatistics(TrackingServiceCategory category, ulong requests)
    {
        Category = category;
        Requests = requests;
    }

    public TrackingServiceCategory Category { get; }

    public ulong Requests { get; }
}
