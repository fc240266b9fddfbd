using System.Linq;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Platform.Reports.Model.Siem;
using Xunit;
using AgentReason = NorveVia.Platform.NativeInterop.Eka.Product.Reports.KumaAgent.Reason;
using SiemReason = NorveVia.Platform.NativeInterop.Eka.Product.Reports.SiemTelemetry.Reason;

namespace NorveVia.Tests.Reports
{
    /// <summary>
    /// The SIEM report: the rows of the thirteen SIEM and agent views read as one list of events,
    /// each with its view's event type and fields, and the agent's certificate reasons read as the
    /// SIEM telemetry's.
    /// </summary>
    public class SiemProviderTests
    {
        private static ReportDatabase Database(
            SiemWrongCertificateAgentReport[] siemWrongCertificateAgent = null,
            KumaAgentWrongCertificateAgentReport[] agentWrongCertificateAgent = null,
            KumaAgentEventProviderTelemetryGapReport[] telemetryGap = null) =>
            new ReportDatabase()
                .View<SiemProfileReport>()
                .View<SiemServerConnectionErrorReport>()
                .View<SiemSuccessfullyConnectedReport>()
                .View(siemWrongCertificateAgent ?? [])
                .View<SiemWrongCertificateServerReport>()
                .View<KumaAgentServerConnectionErrorReport>()
                .View<KumaAgentSuccessfullyConnectedToServerReport>()
                .View(agentWrongCertificateAgent ?? [])
                .View<KumaAgentWrongCertificateServerReport>()
                .View<KumaAgentSuccessfullyConnectedToEventProviderReport>()
                .View<KumaAgentEventProviderConnectionErrorReport>()
                .View<KumaAgentEventProviderDisabledReport>()
                .View(telemetryGap ?? []);

        [Fact]
        public void RowsOfEveryViewReadAsEventsOfThatViewsType()
        {
            using var db = Database(
                siemWrongCertificateAgent: [new SiemWrongCertificateAgentReport { IpAddress = "siem.example", Reason = SiemReason.ClientCertificateDecryptFailed, TimeStamp = 3, Severity = NotificationSeverity.Error }],
                agentWrongCertificateAgent: [new KumaAgentWrongCertificateAgentReport { IpAddress = "agent.example", DestinationName = "collector", Reason = AgentReason.CertChained, TimeStamp = 2 }],
                telemetryGap: [new KumaAgentEventProviderTelemetryGapReport { ConnectorName = "syslog", Url = "tcp://collector", ConnectionLostDate = 10, ConnectionRestoredDate = 20, LostLogs = "42", TimeStamp = 1 }]);

            var events = new SiemProvider(db.Location).FetchRange(0, 10);

            Assert.Equal(
                new[] { SiemEventType.WrongCertificateAgent, SiemEventType.KumaAgentWrongCertificateAgent, SiemEventType.KumaAgentEventProviderTelemetryGap },
                events.Select(e => e.EventType));
            var siem = events[0];
            Assert.Equal(("siem.example", SiemReason.ClientCertificateDecryptFailed, NotificationSeverity.Error), (siem.IpAddress, siem.Reason.Value, siem.Severity));
            var agent = events[1];
            Assert.Equal(("agent.example", "collector", SiemReason.CertChained), (agent.IpAddress, agent.DestinationName, agent.Reason.Value));
            var gap = events[2];
            Assert.Equal(("syslog", "tcp://collector", 10L, 20L, "42"), (gap.ConnectorName, gap.Url, gap.ConnectionLostDate.Value, gap.ConnectionRestoredDate.Value, gap.LostLogs));
            Assert.Null(gap.Reason);
        }

        [Theory]
        [InlineData(AgentReason.CertChained, SiemReason.CertChained)]
        [InlineData(AgentReason.CertNotFound, SiemReason.CertNotFound)]
        public void AgentCertificateReasonsReadAsTelemetryReasons(AgentReason reason, SiemReason expected)
        {
            using var db = Database(agentWrongCertificateAgent: [new KumaAgentWrongCertificateAgentReport { IpAddress = "agent.example", DestinationName = "collector", Reason = reason }]);

            var agentEvent = new SiemProvider(db.Location).FetchRange(0, 10).Single();

            Assert.Equal(expected, agentEvent.Reason);
        }
    }
}
