/*
 * Presents SIEM telemetry events in the report grid, with the visible columns listed in
 * ColumnOrder. The [Ignored] properties are left out of those columns, but their names can still
 * be returned as description fields. GetDescriptionInternal chooses the field names by EventType.
 * Key events go to GetProfileDescriptionFields, and every other known type gets a fixed list built
 * around address, destination, reason or connector. Reason and other SIEM enums are localized from
 * the SIEM event file.
 */
using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Platform.Reports.Model.Common;
using NativeInterop = NorveVia.Platform.NativeInterop.Eka.Product.Reports.SiemTelemetry;

namespace NorveVia.UI.Platform.Reports.Model.Siem
{
    [ColumnOrder(new[]
    {
        nameof(TimestampDate), nameof(Name), nameof(Result), nameof(IpAddress), nameof(Url), nameof(DestinationName),
        nameof(ConnectorName), nameof(Reason), nameof(ConnectionLostDate), nameof(ConnectionRestoredDate)
    })]
    [LocalizationDefaultScope("Report_headers")]
    public sealed class LocalizedSiemEvent : LocalizedKesEvent<SiemEvent>, ILocalizedProfileEvent
    {
        // The key prefix "Reason_" is built from the property name, so renaming this property
        // changes the localization keys it looks up.
        public string Reason => LocalizeSiemEnum(nameof(Reason) + '_', SourceEvent.Reason);

        public string DestinationName => SourceEvent.DestinationName;

        public string IpAddress => SourceEvent.IpAddress;

        public string ConnectorName => SourceEvent.ConnectorName;

        public string Url => SourceEvent.Url;

        // Both connection dates are formatted through the shared LocalizedDate helper.
        public string ConnectionLostDate => LocalizedDate(SourceEvent.ConnectionLostDate);

        public string ConnectionRestoredDate => LocalizedDate(SourceEvent.ConnectionRestoredDate);

        public string LostLogs => SourceEvent.LostLogs;

        public string Result => LocalizeVerdict(SourceEvent.Verdict);

        [Ignored] public string ApplicationName => LocalizeApplicationName(default, SourceEvent.ApplicationName);
        [Ignored] public string ApplicationPath => LocalizeApplicationPath(default, SourceEvent.ApplicationDirectory);
        [Ignored] public string User => SourceEvent.UserName;
        [Ignored] public string UserType => LocalizeToUserType(SourceEvent.UserType);
        [Ignored] public string DecisionReason => LocalizeToDecisionReason(SourceEvent.DecisionReason);
        [Ignored] public string Error => LocalizeSystemError(SourceEvent.Error);
        [Ignored] public string SessionId => LocInt(SourceEvent.SessionId);

        [Ignored] public string Component => LocalizeTaskId(SourceEvent.TaskId);

        // Returns property names produced with nameof, so they stay in step with this class when
        // members are renamed.
        protected override IEnumerable<string> GetDescriptionInternal()
        {
            switch (SourceEvent.EventType)
            {
                case SiemEventType.KeyEvent:
                    // Key events take their field list from the profile helper, passing this event
                    // itself.
                    return GetProfileDescriptionFields(this);
                case SiemEventType.ActiveConnectionEvent:
                case SiemEventType.NewConnectionEvent:
                case SiemEventType.ClosedConnectionEvent:
                    // The three connection-state events share a list with only the IP address
                    // beyond name and component.
                    return new[] {nameof(Name), nameof(Component), nameof(IpAddress)};
                case SiemEventType.FilterInstallingProblemEvent:
                case SiemEventType.FilterUninstallingProblemEvent:
                case SiemEventType.FilterReinstallingProblemEvent:
                    // The filter problem events add the destination name to the address.
                    return new[] {nameof(Name), nameof(Component), nameof(IpAddress), nameof(DestinationName)};
                case SiemEventType.BlockedHostEvent:
                    return new[] {nameof(Name), nameof(Component), nameof(IpAddress), nameof(Reason)};
                case SiemEventType.ActiveConnectionKeyEvent:
                    return new[]
                        {nameof(Name), nameof(Component), nameof(IpAddress), nameof(DestinationName), nameof(Reason)};
                case SiemEventType.NewConnectorEvent:
                case SiemEventType.ActiveConnectorEvent:
                case SiemEventType.InactiveConnectorEvent:
                    // Connector events show URL and connector name instead of an address.
                    return new[] {nameof(Name), nameof(Component), nameof(Url), nameof(ConnectorName)};
                // Configuration problems add the lost and restored dates and the LostLogs value to
                // the connector fields.
                case SiemEventType.InactiveConnectorConfigurationProblemEvent:
                    return new[]
                    {
                        nameof(Name), nameof(Component), nameof(Url), nameof(ConnectorName),
                        nameof(ConnectionLostDate), nameof(ConnectionRestoredDate), nameof(LostLogs)
                    };
                // Any new SiemEventType throws here until it gets its own case.
                default:
                    throw new UnexpectedValueException(SourceEvent.EventType);
            }
        }

        // Accepts a nullable enum and passes it, together with the prefix, to LocalizeEnum using
        // the SIEM event localization file.
        private string LocalizeSiemEnum<TEnum>(string prefix, TEnum? enumValue) where TEnum : struct =>
            LocalizeEnum(ReportLocFiles.SiemEventFile, prefix, enumValue);
    }
}
