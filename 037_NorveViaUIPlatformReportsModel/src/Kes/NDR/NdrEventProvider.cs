/*
 * Merges the NDR profile view and four connection views into one NdrEvent stream. GetItems reads
 * each view through the base Items helper with the matching From overload and concatenates them in
 * memory, profile rows first. Profile rows copy user, application, session and verdict data.
 * Connection rows copy the common columns and IP address, plus the connector reason for
 * wrong-agent-certificate rows only.
 */
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka.Product.Reports;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Platform.Reports.Model.Common.Av;
using LinqToDB.Data;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.Kes.NDR
{
	public sealed class NdrEventProvider : DbItemsProvider<NdrEvent>
	{
		public NdrEventProvider(string dbLocation) : base(dbLocation)
		{
		}

		protected override IQueryable<NdrEvent> GetItems(DataConnection db)
		{
			var profileReports = Items<NdrProfileReport>(db, From);
			var successfullyConnectedReports = Items<NdrSuccessfullyConnectedReport>(db, From);
			var serverConnectionErrorReports = Items<NdrServerConnectionErrorReport>(db, From);
			var wrongCertificateAgentReports = Items<NdrWrongCertificateAgentReport>(db, From);
			var wrongCertificateServerReports = Items<NdrWrongCertificateServerReport>(db, From);

			// Because AsEnumerable precedes it, the Concat runs in memory and each source is read
			// separately. Any filter applied to the returned queryable also runs in memory.
			var combinedQuery = profileReports.AsEnumerable()
				.Concat(successfullyConnectedReports)
				.Concat(serverConnectionErrorReports)
				.Concat(wrongCertificateAgentReports)
				.Concat(wrongCertificateServerReports);

			return combinedQuery.AsQueryable();
		}

		private NdrEvent From(NdrProfileReport report)
		{
			return new NdrEvent
			{
				ApplicationDirectory = report.ApplicationDirectory,
				ApplicationName = report.ApplicationName,
				SessionId = report.SessionId,
				Error = report.Error,
				Verdict = report.Verdict,
				DecisionReason = report.DecisionReason,
				Severity = report.Severity,
				TaskGroup = report.TaskGroup,
				TaskId = report.TaskId,
				TimeStamp = report.TimeStamp,
				UserName = report.UserName,
				UserType = report.UserType,
				EventId = report.EventId,
				EventType = NdrEventType.Profile
			};
		}

		/// <summary>
		/// Handles all four connection views through their shared base. Reason is null for every
		/// row except wrong-agent-certificate rows, and no profile fields are set.
		/// </summary>
		private NdrEvent From(NdrConnectionReport report)
		{
			var edrEvent = new NdrEvent
			{
				Severity = report.Severity,
				TaskGroup = report.TaskGroup,
				TaskId = report.TaskId,
				TimeStamp = report.TimeStamp,
				EventId = report.EventId,
				IpAddress = report.IpAddress,
				Reason = (report as NdrWrongCertificateAgentReport)?.Reason
			};

			// Chosen by runtime type. A connection subtype without an arm throws
			// UnexpectedValueException, so each new NDR connection view needs one here.
			edrEvent.EventType = report switch
			{
				NdrSuccessfullyConnectedReport _ => NdrEventType.SuccessfullyConnected,
				NdrServerConnectionErrorReport _ => NdrEventType.ServerConnectionError,
				NdrWrongCertificateAgentReport _ => NdrEventType.WrongCertificateAgent,
				NdrWrongCertificateServerReport _ => NdrEventType.WrongCertificateServer,
				_ => throw new UnexpectedValueException(report)
			};

			return edrEvent;
		}
	}
}
