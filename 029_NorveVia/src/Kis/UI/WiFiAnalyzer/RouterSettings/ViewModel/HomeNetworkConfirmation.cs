/*
 * A confirmation request carrying the network name to show. The name must be non-null, though an
 * empty string passes this guard.
 */
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Framework.Localization.Services.Statistics;

namespace NorveVia.Kis.UI.WiFiAnalyzer.RouterSettings.ViewModel
{
    [UiEventStatistics]
    public sealed class HomeNetworkConfirmation : ConfirmationObject
    {
        public HomeNetworkConfirmation(string networkName) 
        {
            NetworkName = Guard.EnsureArgumentIsNotNull(networkName, nameof(networkName));
        }

        public string NetworkName { get; }
    }
}
