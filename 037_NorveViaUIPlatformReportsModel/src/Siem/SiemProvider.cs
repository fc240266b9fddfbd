/*
 * Builds the SIEM event list by reading thirteen report views through the inherited Items helper
 * and joining the results into one sequence. Each view is paired with the From overload that fits
 * its row type. The overloads form three families: SIEM connection reports, Kuma agent server
 * connection reports and Kuma agent event provider reports. Each family has a base mapper that
 * copies the common event fields plus the family's own columns, and the per-view overloads call it
 * and then set EventType and any extra fields. Profile reports have a mapper of their own.
 */
using System.Linq;
using LinqToDB.Data;
using LinqToDB.Mapping;
using NorveVia.Platform.NativeInterop.Eka.Product.Reports.SiemTelemetry;

namespace NorveVia.UI.Platform.Reports.Model.Siem;
public sealed class SiemProvider: DbItemsProvider<SiemEvent>
{
    public SiemProvider(string dbLocation)
        : base(dbLocation) { }

    protected override IQueryable<SiemEvent> GetItems(DataConnection db)
    {
        // The type argument decides which From overload each line binds. For
        // KumaAgentServerConnectionErrorReport, the specific overload wins over the
        // KumaAgentConnectionReport one, so EventType gets set.
        var profileEvents             = Items<SiemProfileReport>(db, From);
        var serverConnectionError     = Items<SiemServerConnectionErrorReport>(db, From);
        var successConnected          = Items<SiemSuccessfullyConnectedReport>(db, From);
        var wrongCertificateAgent     = Items<SiemWrongCertificateAgentReport>(db, From);
        var wrongCertificateServer    = Items<SiemWrongCertificateServerReport>(db, From);
        var kumaAgentServerConnect    = Items<KumaAgentServerConnectionErrorReport>(db, From);
        var kumaAgentSuccessConnected = Items<KumaAgentSuccessfullyConnectedToServerReport>(db, From);
        var kumaAgentWrongCertAgent   = Items<KumaAgentWrongCertificateAgentReport>(db, From);
        var kumaAgentWrongCertServer  = Items<KumaAgentWrongCertificateServerReport>(db, From);

        var kumaAgentSuccessConnectedToEvPr  = Items<KumaAgentSuccessfullyConnectedToEventProviderReport>(db, From);
        var kumaAgentEventProviderConnErr    = Items<KumaAgentEventProviderConnectionErrorReport>(db, From);
        var kumaAgentEventProviderDisabled   = Items<KumaAgentEventProviderDisabledReport>(db, From);
        var kumaAgentEventProviderTeleGap    = Items<KumaAgentEventProviderTelemetryGapReport>(db, From);

        // Concat keeps each source's order and adds no sorting. Events therefore come out grouped
        // by view, with profile events first and telemetry gaps last. AsQueryable only wraps the
        // in-memory sequence.
        return profileEvents.AsEnumerable()
                            .Concat(serverConnectionError)
                            .Concat(successConnected)
                            .Concat(wrongCertificateAgent)
                            .Concat(wrongCertificateServer)
                            .Concat(kumaAgentServerConnect)
                            .Concat(kumaAgentSuccessConnected)
                            .Concat(kumaAgentWrongCertAgent)
                            .Concat(kumaAgentWrongCertServer)
                            .Concat(kumaAgentSuccessConnectedToEvPr)
                            .Concat(kumaAgentEventProviderConnErr)
                            .Concat(kumaAgentEventProviderDisabled)
                            .Concat(kumaAgentEventProviderTeleGap)
                            .AsQueryable();
    }

    /// <summary>
    /// Profile rows keep all shared and profile fields, while the connection-specific fields of
    /// SiemEvent stay null.
    /// </summary>
    private SiemEvent From(SiemProfileReport report)
    {
        var @event =  new SiemEvent
        {
            ApplicationDirectory = report.ApplicationDirectory,
            ApplicationName      = report.ApplicationName,
            SessionId            = report.SessionId,
            Error                = report.Error,
            Verdict              = report.Verdict,
            DecisionReason       = report.DecisionReason,
            Severity             = report.Severity,
            TaskGroup            = report.TaskGroup,
            TaskId               = report.TaskId,
            TimeStamp            = report.TimeStamp,
            UserName             = report.UserName,
            UserType             = report.UserType,
            EventId              = report.EventId,

            EventType            = SiemEventType.Profile,
        };

        return @event;
    }
#region SIEM events
    /// <summary>
    /// Base mapper for the SIEM connection family: it copies the common event fields and the IP
    /// address but leaves EventType at its default. Only the per-view overloads below return a
    /// tagged event.
    /// </summary>
    private SiemEvent From(SiemConnectionReport report)
    {
        var @event = new SiemEvent
        {
            Severity            = report.Severity,
            TaskGroup           = report.TaskGroup,
            TaskId              = report.TaskId,
            TimeStamp           = report.TimeStamp,
            EventId             = report.EventId,

            IpAddress           = report.IpAddress,
        };

        return @event;
    }

    private SiemEvent From(SiemServerConnectionErrorReport report)
    {
        // The cast routes the call to the base mapper. Without it, overload resolution would pick
        // this same method and recurse without end.
        var @event = From((SiemConnectionReport)report);
        @event.EventType    = SiemEventType.ServerConnectionError;

        return @event;
    }

    private SiemEvent From(SiemSuccessfullyConnectedReport report)
    {
        var @event = From((SiemConnectionReport)report);
        @event.EventType    = SiemEventType.SuccessfullyConnected;

        return @event;
    }

    private SiemEvent From(SiemWrongCertificateAgentReport report)
    {
        var @event = From((SiemConnectionReport)report);
        @event.EventType    = SiemEventType.WrongCertificateAgent;
        // This view's reason already uses the SiemTelemetry Reason enum, so it is copied without
        // conversion.
        @event.Reason       = report.Reason;

        return @event;
    }

    private SiemEvent From(SiemWrongCertificateServerReport report)
    {
        var @event = From((SiemConnectionReport)report);
        @event.EventType    = SiemEventType.WrongCertificateServer;

        return @event;
    }

    /// <summary>
    /// Mapper for Kuma agent server connections: it works like the SIEM one but also copies
    /// DestinationName, and it leaves EventType for the callers to set.
    /// </summary>
    private SiemEvent From(KumaAgentConnectionReport report)
    {
        var @event = new SiemEvent
        {
            Severity            = report.Severity,
            TaskGroup           = report.TaskGroup,
            TaskId              = report.TaskId,
            TimeStamp           = report.TimeStamp,
            EventId             = report.EventId,

            IpAddress           = report.IpAddress,
            DestinationName     = report.DestinationName
        };

        return @event;
    }

    private SiemEvent From(KumaAgentSuccessfullyConnectedToServerReport report)
    {
        var @event = From((KumaAgentConnectionReport)report);
        @event.EventType    = SiemEventType.KumaAgentSuccessfullyConnected;

        return @event;
    }

    private SiemEvent From(KumaAgentWrongCertificateAgentReport report)
    {
        var @event = From((KumaAgentConnectionReport)report);
        @event.EventType    = SiemEventType.KumaAgentWrongCertificateAgent;
        // The Kuma agent reason belongs to a different enum type, so it goes through
        // ToSiemTelemetryReason, which throws for any value it does not map.
        @event.Reason       = ToSiemTelemetryReason(report.Reason);

        return @event;
    }

    private SiemEvent From(KumaAgentWrongCertificateServerReport report)
    {
        var @event = From((KumaAgentConnectionReport)report);
        @event.EventType    = SiemEventType.KumaAgentWrongCertificateServer;

        return @event;
    }

    private SiemEvent From(KumaAgentServerConnectionErrorReport report)
    {
        var @event = From((KumaAgentConnectionReport)report);
        @event.EventType    = SiemEventType.KumaAgentServerConnectionError;

        return @event;
    }

    /// <summary>
    /// Mapper for event providers: it copies the common event fields plus ConnectorName and Url,
    /// and leaves IpAddress and DestinationName null.
    /// </summary>
    private SiemEvent From(KumaAgentConnectorReport report)
    {
        var @event = new SiemEvent
        {
            Severity            = report.Severity,
            TaskGroup           = report.TaskGroup,
            TaskId              = report.TaskId,
            TimeStamp           = report.TimeStamp,
            EventId             = report.EventId,

            ConnectorName       = report.ConnectorName,
            Url                 = report.Url
        };

        return @event;
    }

    private SiemEvent From(KumaAgentSuccessfullyConnectedToEventProviderReport report)
    {
        var @event = From((KumaAgentConnectorReport)report);
        @event.EventType    = SiemEventType.KumaAgentEventProviderSuccessConnected;

        return @event;
    }

    private SiemEvent From(KumaAgentEventProviderConnectionErrorReport report)
    {
        var @event = From((KumaAgentConnectorReport)report);
        @event.EventType    = SiemEventType.KumaAgentEventProviderConnectionError;

        return @event;
    }

    private SiemEvent From(KumaAgentEventProviderDisabledReport report)
    {
        var @event = From((KumaAgentConnectorReport)report);
        @event.EventType    = SiemEventType.KumaAgentEventProviderDisabled;

        return @event;
    }

    private SiemEvent From(KumaAgentEventProviderTelemetryGapReport report)
    {
        var @event = From((KumaAgentConnectorReport)report);
        // Only the telemetry gap view fills the two connection dates and LostLogs; for every other
        // event they stay null.
        @event.ConnectionLostDate    = report.ConnectionLostDate;
        @event.ConnectionRestoredDate = report.ConnectionRestoredDate;
        @event.LostLogs              = report.LostLogs;
        @event.EventType             = SiemEventType.KumaAgentEventProviderTelemetryGap;

        return @event;
    }

    /// <summary>
    /// Maps CertChained and CertNotFound by name to the matching SiemTelemetry values. Any other
    /// KumaAgent value throws UnexpectedValueException instead of being passed through.
    /// </summary>
    private static Reason ToSiemTelemetryReason(NorveVia.Platform.NativeInterop.Eka.Product.Reports.KumaAgent.Reason kumaAgentReason)
        => kumaAgentReason switch
        {
            NorveVia.Platform.NativeInterop.Eka.Product.Reports.KumaAgent.Reason.CertChained   => Reason.CertChained,
            NorveVia.Platform.NativeInterop.Eka.Product.Reports.KumaAgent.Reason.CertNotFound  => Reason.CertNotFound,
            _                                                                                      => throw new Framework.Exceptions.UnexpectedValueException(kumaAgentReason)
        };
#endregion
}
