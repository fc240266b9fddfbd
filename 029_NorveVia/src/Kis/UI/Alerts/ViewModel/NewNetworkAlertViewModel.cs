/*
 * Builds the view model for an alert raised when a new network zone appears, reading the adapter
 * and the zone from the AskActionNewZone request. Display text comes from their friendly names,
 * and NetZoneExtention derives the connection type from the zone. Each of the three trust commands
 * writes its own severity code, 1, 2 or 3, into the request's NewZone, and learn-more opens a help
 * link. Construction also traces adapter, zone and connection type details for diagnostics.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Extensions;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Alerts.ViewModel;

namespace NorveVia.Kis.UI.Alerts.ViewModel
{
    public sealed class NewNetworkAlertViewModel : BaseAlertViewModel
    {
        public NewNetworkAlertViewModel(
            IParameterizedAlertContext<AskActionNewZone> parameterizedAlertContext,
            ProductUrlProvider productUrlProvider)
        {
            Guard.ArgumentIsNotNull(parameterizedAlertContext);
            Guard.ArgumentIsNotNull(productUrlProvider);

            var askAction = parameterizedAlertContext.RequestParameter;
            var netAdapter = askAction.NetAdapter;
            var netZone = askAction.NewZone;

            NetworkAdapterName = netAdapter.FriendlyName;
            NetworkName = netZone.FriendlyName;
            // Must be set before TraceProcessingInformation, which reads the ConnectionType
            // property. Tracing first would log its default value instead.
            ConnectionType = NetZoneExtention.GetNetworkConnectionType(netZone);

            TraceProcessingInformation(askAction, netAdapter, netZone);

            // These lambdas read askAction.NewZone when the command runs, not the netZone local
            // taken above.
            SetTrusted = new AlertCommand(parameterizedAlertContext, () => askAction.NewZone.Severity = 1);
            SetRestricted = new AlertCommand(parameterizedAlertContext, () => askAction.NewZone.Severity = 2);
            SetUntrusted = new AlertCommand(parameterizedAlertContext, () => askAction.NewZone.Severity = 3);
            LearnMore = new NavigateExternalCommand(() => WebBrowserLauncher.OpenInDefaultBrowserAsync(productUrlProvider.NewNetworkLink()));
        }

        public ConnectionType ConnectionType { get; private set; }

        public string NetworkAdapterName { get; private set; }

        public string NetworkName { get; private set; }

        public ICommand SetTrusted { get; private set; }

        public ICommand SetRestricted { get; private set; }

        public ICommand SetUntrusted { get; private set; }

        public ICommand LearnMore { get; private set; }

        private void TraceProcessingInformation(AskActionNewZone askAction, NetAdapter netAdapter, NetZone netZone)
        {
            AlertTracer.TraceProcessingInformation(askAction, "NetAdapter: ID={0}, State={1}, FriendlyName={2}",
                netAdapter.ID, netAdapter.State, netAdapter.FriendlyName);

            AlertTracer.TraceProcessingInformation(askAction, "NewZone: AdapterID={0}, AdapterName={1}, ConnectionName={2}, FriendlyName={3}",
                netZone.AdapterID, netZone.AdapterName, netZone.ConnectionName, netZone.FriendlyName);

            // Formats the raw TypeOfInterface in hexadecimal next to the derived ConnectionType,
            // so an unexpected mapping can be matched to the interface value it came from.
            AlertTracer.TraceProcessingInformation(askAction, "ConnectionType={0}({1:X})", ConnectionType, netZone.TypeOfInterface);
        }
    }
}
