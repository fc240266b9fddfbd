using System;
using System.Linq;
using LinqToDB;
using LinqToDB.Data;
using LinqToDB.DataProvider.SQLite;
using NorveVia.Platform.NativeInterop.Eka.KiskesCommon.Ui.Facade;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Reports.Model.ClearReports;

namespace NorveVia.Kis.UI.Reporting.Services
{
	/// <summary>
	/// The dates the reports list bounds its periods with: the install date the product environment
	/// holds, and the time of the newest ReportCleaned event of the system audit report in the current
	/// report database (null when there is none).
	/// </summary>
	public sealed class ReportsSystemInformationProvider : IReportsSystemInformationProvider
	{
		private readonly IReportStateProvider _reportStateProvider;
		private readonly ProductEnvironment _productEnvironment;

		public ReportsSystemInformationProvider(IReportStateProvider reportStateProvider, ProductEnvironment productEnvironment)
		{
			_reportStateProvider = Guard.EnsureArgumentIsNotNull(reportStateProvider, nameof(reportStateProvider));
			_productEnvironment = Guard.EnsureArgumentIsNotNull(productEnvironment, nameof(productEnvironment));
		}

		public DateTime? GetLastClearingTime()
		{
			_reportStateProvider.GetCurrentDatabasePath(out string databasePath);
			// The database is opened read only, as the report feeds open it.
			using var db = new DataConnection(new DataOptions().UseSQLite($"Data Source={databasePath};Mode=ReadOnly", SQLiteProvider.Microsoft));
			int reportCleaned = (int)SystemAuditReportEventType.ReportCleaned;
			long? timeStamp = db.GetTable<SystemAuditReportRawView>()
				.Where(e => e.EventId == reportCleaned)
				.Max(e => (long?)e.TimeStamp);
			// Stored timestamps are Windows file times.
			return timeStamp.HasValue ? DateTimeOffset.FromFileTime(timeStamp.Value).LocalDateTime : null;
		}

		public DateTime GetInstallDate() => _productEnvironment.InstallDate;
	}
}
