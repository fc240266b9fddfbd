/*
 * Builds one time-ordered patch management feed from five views. Each table first passes through
 * CommonFilter. Each row is then projected into the same PatchManagementEvent shape, and the
 * fields its source lacks get empty strings, zero or null. A Type value records which view the row
 * came from. The five sequences are concatenated, moved to LINQ to Objects, sorted by TimeStamp,
 * and handed back as an IQueryable.
 */
using NorveVia.Platform.NativeInterop.Bl.Common;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.PatchManagement;
using NorveVia.Platform.NativeInterop.Plain;

namespace NorveVia.UI.Platform.Reports.Model.PatchManagement;

public sealed class PatchManagementProvider : DbItemsProvider<PatchManagementEvent>
{
	public PatchManagementProvider(string dbLocation) : base(dbLocation)
	{
	}

	/// <summary>
	/// AsQueryable wraps an in-memory, deferred sequence, so any filter a caller adds runs over
	/// objects rather than SQL. The rows are read only when the result is enumerated, so db must
	/// still be usable at that point.
	/// </summary>
	protected override IQueryable<PatchManagementEvent> GetItems(DataConnection db) => GetItemsList(db).AsQueryable();

	private IEnumerable<PatchManagementEvent> GetItemsList(DataConnection db)
	{
		// All five tables pass through the same CommonFilter, so each source is narrowed by the
		// same rule before projection.
		var downloadStatusReportRows = CommonFilter(db.GetTable<PatchManagementDownloadStatusReport>());
		var updateTaskStatusRepotRows = CommonFilter(db.GetTable<PatchManagementUpdateTaskStatusReport>());
		var installationStatusReportRows = CommonFilter(db.GetTable<PatchManagementInstallationStatusReport>());
		var scanTaskStatusReportRows = CommonFilter(db.GetTable<PatchManagementScanTaskStatusReport>());
		var productIgnoredReportRows = CommonFilter(db.GetTable<PatchManagementProductIgnored>());

		// Download status rows carry no task, so TaskId is set to TaskId.eTASK_InvalidTaskId.
		var downloadStatusReports = downloadStatusReportRows.Select(row => new PatchManagementEvent
		{
			Severity = row.Severity,
			TimeStamp = row.TimeStamp,
			EventId = row.EventId,
			TaskId = TaskId.eTASK_InvalidTaskId,
			ProductVersion = row.ProductVersion,
			ProductName = row.ProductName,
			Vendor = row.VendorName,
			Url = row.Url,
			TargetVersion = string.Empty,
			DownloadSize = 0,
			Critical = null,
			ErrorType = row.ErrorType,
			ProtocolError = row.ProtocolError,
			PackageName = string.Empty,
			CriticalUpdates = 0,
			OptionalUpdates = 0,
			StartMode = null,
			Type = PatchManagementReportEventType.DownloadStatusReport,
		});

		// Update task rows supply the vendor from ProductVendor and the URL from DownloadUrl.
		// Critical is an int that Convert.ToBoolean turns into a bool, so 0 becomes false and any
		// nonzero value, such as 2, becomes true. Error fields are zero for these rows.
		var updateTaskStatusReports = updateTaskStatusRepotRows.Select(row => new PatchManagementEvent
		{
			Severity = row.Severity,
			TimeStamp = row.TimeStamp,
			EventId = row.EventId,
			TaskId = row.TaskId,
			ProductVersion = row.ProductVersion,
			ProductName = row.ProductName,
			Vendor = row.ProductVendor,
			Url = row.DownloadUrl,
			TargetVersion = row.TargetVersion,
			DownloadSize = row.DownloadSize,
			Critical = Convert.ToBoolean(row.Critical),
			ErrorType = 0,
			ProtocolError = 0,
			PackageName = string.Empty,
			CriticalUpdates = 0,
			OptionalUpdates = 0,
			StartMode = null,
			Type = PatchManagementReportEventType.UpdateTaskStatusReport,
		});

		// Installation rows are the only source that fills PackageName. They keep ErrorType but
		// set ProtocolError to zero.
		var installationStatusReports = installationStatusReportRows.Select(row => new PatchManagementEvent
		{
			Severity = row.Severity,
			TimeStamp = row.TimeStamp,
			EventId = row.EventId,
			TaskId = row.TaskId,
			ProductVersion = row.ProductVersion,
			ProductName = row.ProductName,
			Vendor = row.VendorName,
			Url = string.Empty,
			TargetVersion = string.Empty,
			DownloadSize = 0,
			Critical = null,
			ErrorType = row.ErrorType,
			ProtocolError = 0,
			PackageName = row.PackageName,
			CriticalUpdates = 0,
			OptionalUpdates = 0,
			StartMode = null,
			Type = PatchManagementReportEventType.InstallationStatusReport,
		});

		// Scan task rows carry no product, so every product string is empty. They are the only
		// source that fills CriticalUpdates, OptionalUpdates and StartMode.
		var scanTaskStatusStatusReports = scanTaskStatusReportRows.Select(row => new PatchManagementEvent
		{
			Severity = row.Severity,
			TimeStamp = row.TimeStamp,
			EventId = row.EventId,
			TaskId = row.TaskId,
			ProductVersion = string.Empty,
			ProductName = string.Empty,
			Vendor = string.Empty,
			Url = string.Empty,
			TargetVersion = string.Empty,
			DownloadSize = 0,
			Critical = null,
			ErrorType = 0,
			ProtocolError = 0,
			PackageName = string.Empty,
			CriticalUpdates = row.CriticalUpdates,
			OptionalUpdates = row.OptionalUpdates,
			StartMode = row.StartMode,
			Type = PatchManagementReportEventType.ScanTaskStatusReport,
		});

		// Ignored-product rows keep only the task and product identity and have no error, size or
		// count data.
		var productIgnoredReports = productIgnoredReportRows.Select(row => new PatchManagementEvent
		{
			Severity = row.Severity,
			TimeStamp = row.TimeStamp,
			EventId = row.EventId,
			TaskId = row.TaskId,
			ProductVersion = row.ProductVersion,
			ProductName = row.ProductName,
			Vendor = row.VendorName,
			Url = string.Empty,
			TargetVersion = string.Empty,
			DownloadSize = 0,
			Critical = null,
			ErrorType = 0,
			ProtocolError = 0,
			PackageName = string.Empty,
			CriticalUpdates = 0,
			OptionalUpdates = 0,
			StartMode = null,
			Type = PatchManagementReportEventType.ProductIgnored,
		});

		// The sort runs after AsEnumerable, in memory. Enumerable.OrderBy is stable, so rows with
		// equal timestamps keep their concatenation order. For example, a download row and an
		// install row at the same time stay in that order: download first, then install.
		return downloadStatusReports
			.Concat(updateTaskStatusReports)
			.Concat(installationStatusReports)
			.Concat(scanTaskStatusStatusReports)
			.Concat(productIgnoredReports)
			.AsEnumerable()
			.OrderBy(e => e.TimeStamp);
	}
}
