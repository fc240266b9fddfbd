/*
 * Builds one CloudXdr event stream from eight report views: four connection views, a settings view
 * and three prevention views, with the last four filtered by event or task id. GetItems fetches
 * each view through the base Items helper, using the From overload that matches the row type, and
 * concatenates the results in a fixed order. Specific From overloads cast the row to a base type
 * to reuse a general overload, then add or overwrite fields.
 */
using System.Linq;
using System.Linq.Expressions;
using NorveVia.Platform.NativeInterop.Eka.Product.Reports;
using CloudXdrConnector = NorveVia.Platform.NativeInterop.Eka.Product.Reports.CloudXdrConnector;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Platform.Reports.Model.Common.Av;
using LinqToDB.Data;

namespace NorveVia.UI.Platform.Reports.Model.Kes.CloudXdr
{
	/// <summary>
	/// Nullable members stay null where a source lacks them. Reason is set only for
	/// wrong-agent-certificate rows, and prevention rows leave CloudXdrEventType null.
	/// </summary>
	public sealed class CloudXdrEvent : EdrCommonMergedEvent
	{
		public CloudXdrConnector.Reason? Reason { get; set; }
		public string IpAddress { get; set; }
		public string Tunnel { get; set; }
		public CloudXdrEventType? CloudXdrEventType { get; set; }
	}

	public sealed class CloudXdrEventProvider : DbItemsProvider<CloudXdrEvent>
	{
		public CloudXdrEventProvider(string dbLocation) : base(dbLocation)
		{
		}

		protected override IQueryable<CloudXdrEvent> GetItems(DataConnection db)
		{
			var cloudXdrSuccessfullyConnectedReports = Items<CloudXdrSuccessfullyConnectedReport>(db, From);
			var cloudXdrServerConnectionErrorReports = Items<CloudXdrServerConnectionErrorReport>(db, From);
			var cloudXdrWrongCertificateServerReports = Items<CloudXdrWrongCertificateServerReport>(db, From);
			var cloudXdrWrongCertificateAgentReports = Items<CloudXdrWrongCertificateAgentReport>(db, From);
			var cloudXdrSettingsChanged = Items<CloudXdrSettingsChanged>(db, row => row.EventId == 218, From);
			var preventionObjectBlockedReport = Items<PreventionObjectBlockedReport>(db, row => (uint)row.TaskId == 72, From);
			var preventionProcessStartBlockedReport = Items<PreventionProcessStartBlockedReport>(db, row => (uint)row.TaskId == 72, From);
			var preventionScriptExecutionBlockedReport = Items<PreventionScriptExecutionBlockedReport>(db, row => (uint)row.TaskId == 72, From);

			// AsEnumerable makes each Concat the in-memory Enumerable version, so each source is
			// read separately, in the order listed, when the result is enumerated. AsQueryable
			// only wraps that sequence, so later filters run in memory.
			var combinedQuery = cloudXdrSuccessfullyConnectedReports.AsEnumerable()
				.Concat(cloudXdrServerConnectionErrorReports)
				.Concat(cloudXdrWrongCertificateServerReports)
				.Concat(cloudXdrWrongCertificateAgentReports)
				.Concat(cloudXdrSettingsChanged)
				.Concat(preventionObjectBlockedReport)
				.Concat(preventionProcessStartBlockedReport)
				.Concat(preventionScriptExecutionBlockedReport);

			return combinedQuery.AsQueryable();
		}

		private CloudXdrEvent From(CloudXdrConnectionReport report)
		{
			// The cast is required: without it the call would bind to this same overload and
			// recurse endlessly. The BaseEvent overload sets CloudXdrEventType from the runtime
			// type.
			var edrEvent = From((BaseEvent)report);
			edrEvent.IpAddress = report.IpAddress;
			edrEvent.Tunnel = report.Tunnel;
			edrEvent.Reason = (report as CloudXdrWrongCertificateAgentReport)?.Reason;
			return edrEvent;
		}

		/// <summary>
		/// Goes through the profile overload, which sets EventType to Profile, and then sets
		/// CloudXdrEventType to SettingsChanged.
		/// </summary>
		private CloudXdrEvent From(CloudXdrSettingsChanged report)
		{
			var edrEvent = From((BaseAvProfileReportEvent)report);
			edrEvent.CloudXdrEventType = CloudXdrEventType.SettingsChanged;

			edrEvent.UserName = report.UserName;
			edrEvent.UserType = report.UserType;

			return edrEvent;
		}

		/// <summary>
		/// Reuses the profile overload, then adds the image path, original file name, hashes, pid
		/// and Sco/Kl flags. It replaces EventType Profile with ProcessStartBlocked and sets no
		/// Object* fields.
		/// </summary>
		private CloudXdrEvent From(PreventionProcessStartBlockedReport edrEvent)
		{
			var cloudXdrEvent = From((BaseAvProfileReportEvent)edrEvent);

			cloudXdrEvent.ImagePath = edrEvent.ImagePath;
			cloudXdrEvent.OriginalFileName = edrEvent.OriginalFileName;
			cloudXdrEvent.Sha256 = edrEvent.Sha256;
			cloudXdrEvent.Md5 = edrEvent.Md5;
			cloudXdrEvent.Pid = edrEvent.Pid;
			cloudXdrEvent.IsObjectSco = edrEvent.Sco;
			cloudXdrEvent.IsObjectKl = edrEvent.Kl;
			cloudXdrEvent.EventType = EdrEventType.ProcessStartBlocked;

			return cloudXdrEvent;
		}

		/// <summary>
		/// Object-blocked and script-execution rows reach this overload through their shared base.
		/// FilePath and the FileInfo hashes fill the Object* fields.
		/// </summary>
		private CloudXdrEvent From(PreventionAccessBlockedReport preventionEvent)
		{
			var cloudXdrEvent = From((BaseAvProfileReportEvent)preventionEvent);

			cloudXdrEvent.ImagePath = preventionEvent.ImagePath;
			cloudXdrEvent.Sha256 = preventionEvent.Sha256;
			cloudXdrEvent.Md5 = preventionEvent.Md5;
			cloudXdrEvent.Pid = preventionEvent.Pid;

			cloudXdrEvent.ObjectPath = preventionEvent.FilePath;
			cloudXdrEvent.ObjectMd5 = preventionEvent.FileInfoMd5;
			cloudXdrEvent.ObjectSha256 = preventionEvent.FileInfoSha256;
			cloudXdrEvent.IsObjectSco = preventionEvent.Sco;
			cloudXdrEvent.IsObjectKl = preventionEvent.Kl;

			// Any other subtype throws UnexpectedValueException, so a new prevention source routed
			// here needs its own arm.
			cloudXdrEvent.EventType = preventionEvent switch
			{
				PreventionObjectBlockedReport _ => EdrEventType.ObjectBlocked,
				PreventionScriptExecutionBlockedReport _ => EdrEventType.ScriptExecutionBlocked,
				_ => throw new UnexpectedValueException(preventionEvent)
			};

			return cloudXdrEvent;
		}

		/// <summary>
		/// Shared starting point for the settings and prevention overloads, which overwrite
		/// EventType when they need a finer kind. Connection fields and CloudXdrEventType stay
		/// null.
		/// </summary>
		private CloudXdrEvent From(BaseAvProfileReportEvent edrEvent)
		{
			return new CloudXdrEvent
			{
				ApplicationDirectory = edrEvent.ApplicationDirectory,
				ApplicationName = edrEvent.ApplicationName,
				SessionId = edrEvent.SessionId,
				Error = edrEvent.Error,
				Verdict = edrEvent.Verdict,
				DecisionReason = edrEvent.DecisionReason,
				Severity = edrEvent.Severity,
				TaskGroup = edrEvent.TaskGroup,
				TaskId = edrEvent.TaskId,
				TimeStamp = edrEvent.TimeStamp,
				UserName = edrEvent.UserName,
				UserType = edrEvent.UserType,
				EventId = edrEvent.EventId,
				EventType = EdrEventType.Profile
			};
		}

		private CloudXdrEvent From(BaseEvent report)
		{
			var cloudXdrEvent = new CloudXdrEvent
			{
				Severity = report.Severity,
				TaskGroup = report.TaskGroup,
				TaskId = report.TaskId,
				TimeStamp = report.TimeStamp,
				EventId = report.EventId
			};

			// Switches on the runtime type because callers pass the row as BaseEvent. A row type
			// without an arm throws UnexpectedValueException.
			cloudXdrEvent.CloudXdrEventType = report switch
			{
				CloudXdrSuccessfullyConnectedReport _ => CloudXdrEventType.SuccessfullyConnected,
				CloudXdrServerConnectionErrorReport _ => CloudXdrEventType.ServerConnectionError,
				CloudXdrWrongCertificateAgentReport _ => CloudXdrEventType.WrongCertificateAgent,
				CloudXdrWrongCertificateServerReport _ => CloudXdrEventType.WrongCertificateServer,
				CloudXdrSettingsChanged _ => CloudXdrEventType.SettingsChanged,
				_ => throw new UnexpectedValueException(report)
			};

			return cloudXdrEvent;
		}
	}
}
