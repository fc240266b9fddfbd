/*
 * Merges four KSVLA status views into one KsvlaEvent stream. GetItems reads each view through the
 * base Items helper with the matching From overload and concatenates the results in memory in a
 * fixed order. Each overload starts from FromBase, which copies the five common columns. It then
 * sets Type and, for connection reports, the matching address.
 */
using System.Linq;
using NorveVia.UI.Platform.Reports.Model.Common;
using LinqToDB.Data;

namespace NorveVia.UI.Platform.Reports.Model.Kes.KSVLA
{
	/// <summary>
	/// ViisAddress is set only for VIIS connection rows and SvmAddress only for SVM connection
	/// rows. Otherwise both stay null.
	/// </summary>
	public sealed class KsvlaEvent : BaseEvent
	{
		public string ViisAddress { get; set; }
		public string SvmAddress { get; set; }
		public KsvlaEventType Type { get; set; }
	}

	public sealed class KsvlaEventProvider : DbItemsProvider<KsvlaEvent>
	{
		public KsvlaEventProvider(string dbLocation) : base(dbLocation)
		{
		}

		protected override IQueryable<KsvlaEvent> GetItems(DataConnection db)
		{
			var svmConnectionsReport = Items<SvmConnectionStatusReport>(db, From);
			var virtualMachineImageReports = Items<VirtualMachineImageStatusReport>(db, From);
			var svmLicenseReports = Items<SvmLicenseTypeReport>(db, From);
			var viisConnectionReports = Items<ViisConnectionStatusReport>(db, From);
			// AsEnumerable makes the concatenation run in memory, and AsQueryable only wraps the
			// result, so filters applied by callers also run in memory.
			var report = svmConnectionsReport.AsEnumerable()
				.Concat(virtualMachineImageReports)
				.Concat(svmLicenseReports)
				.Concat(viisConnectionReports);
			return report.AsQueryable();
		}

		private KsvlaEvent From(VirtualMachineImageStatusReport report)
		{
			var edrEvent = FromBase(report);
			edrEvent.Type = KsvlaEventType.KsvlaVirtualMachineImageStatus;
			return edrEvent;
		}

		private KsvlaEvent From(SvmLicenseTypeReport report)
		{
			var edrEvent = FromBase(report);
			edrEvent.Type = KsvlaEventType.KsvlaSvmLicenseType;
			return edrEvent;
		}

		private KsvlaEvent From(ViisConnectionStatusReport report)
		{
			var edrEvent = FromBase(report);
			edrEvent.ViisAddress = report.ServiceAddress;
			edrEvent.Type = KsvlaEventType.KsvlaViisConnectionStatus;
			return edrEvent;
		}

		private KsvlaEvent From(SvmConnectionStatusReport report)
		{
			var edrEvent = FromBase(report);
			edrEvent.SvmAddress = report.Address;
			edrEvent.Type = KsvlaEventType.KsvlaSvmConnectionStatus;

			return edrEvent;
		}

		/// <summary>
		/// Leaves Type and both addresses unset; each caller assigns Type afterwards.
		/// </summary>
		private KsvlaEvent FromBase(BaseEvent row)
		{
			return new KsvlaEvent
			{
				EventId = row.EventId,
				TimeStamp = row.TimeStamp,
				TaskGroup = row.TaskGroup,
				TaskId = row.TaskId,
				Severity = row.Severity
			};
		}
	}
}
