/*
 * Immutable input for XAxisDrawer: the channels to mark and label, which must not be null, and an
 * optional selected access point whose channel label gets priority on the axis.
 */
using System.Collections.Generic;
using NorveVia.Kis.UI.WiFiAnalyzer.ViewModel;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Wifi.Drawers.XAxis
{
    public sealed class XAxisDrawerData
    {
        public XAxisDrawerData(IEnumerable<uint> channels, AccessPointViewModel? selectedAccessPoint)
        {
            Channels = Guard.EnsureArgumentIsNotNull(channels);
            SelectedAccessPoint = selectedAccessPoint;
        }

        public IEnumerable<uint> Channels { get; }

        public AccessPointViewModel? SelectedAccessPoint { get; }
    }
}
