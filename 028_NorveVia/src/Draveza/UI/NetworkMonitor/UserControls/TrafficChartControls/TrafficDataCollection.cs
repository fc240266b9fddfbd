/*
 * Non-generic subclass of ObservableCollection<TrafficData> that adds no members, giving the
 * collection a plain type name.
 */
using NorveVia.Kis.UI.NetworkMonitor.ViewModel;
using System.Collections.ObjectModel;

namespace NorveVia.Kis.UI.NetworkMonitor.UserControls.TrafficChartControls
{
    public class TrafficDataCollection : ObservableCollection<TrafficData>
    {
    }
}
