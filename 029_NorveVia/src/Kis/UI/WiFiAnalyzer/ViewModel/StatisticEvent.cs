/*
 * Wi-Fi analyzer statistic events: adapter selected, access point selected, and router settings
 * link followed.
 */
using NorveVia.Kis.UI.WiFiAnalyzer.Models;
using NorveVia.UI.Framework.UiKit.Bindings;
using NorveVia.UI.Framework.UiKit.MCommands;

namespace NorveVia.Kis.UI.WiFiAnalyzer.ViewModel {
    public enum StatisticEvent {
        SelectedAdapter,
        SelectedAccessPoint,
        GoToRouterSettingsLink
    }
}
