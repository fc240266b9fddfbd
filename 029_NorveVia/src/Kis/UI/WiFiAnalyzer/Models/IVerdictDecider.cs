/*
 * Derives Wi-Fi verdicts for a selected access point, also given the collection of all access
 * points.
 */
using NorveVia.Kis.UI.WiFiAnalyzer.ViewModel;
using System.Collections.Generic;

namespace NorveVia.Kis.UI.WiFiAnalyzer.Models {
    public interface IVerdictDecider {
        IEnumerable<WifiVerdict> Decide( AccessPointViewModel selectedAccessPoint, ICollection<AccessPointViewModel> accessPoints );
    }
}
