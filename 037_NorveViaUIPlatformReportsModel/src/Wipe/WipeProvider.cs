/*
 * Merges wipe statistics, per-object deletions and profile rows into one sequence of WipeEvent
 * objects, each tagged by Type.
 */
namespace NorveVia.UI.Platform.Reports.Model.Wipe;

public sealed class WipeProvider : DbItemsProvider<WipeEvent>
{
	public WipeProvider(string dbLocation) : base(dbLocation)
	{
	}

	/// <summary>
	/// Each projection fills only the fields its source has. Statistics rows set the three totals,
	/// deletion rows set the object fields and Error, and only profile rows set the application
	/// fields, DecisionReason and Verdict. Every other property keeps null or its default.
	/// </summary>
	protected override IQueryable<WipeEvent> GetItems(DataConnection db)
	{
		var stats = CommonFilter(db.GetTable<WipeStatisticsEvent>())
			.Select(s => new WipeEvent
			{
				EventId = s.EventId,
				TaskId = s.TaskId,
				TaskGroup = s.TaskGroup,
				Severity = s.Severity,
				SessionId = s.SessionId,
				TimeStamp = s.TimeStamp,
				UserName = s.UserName,
				UserType = s.UserType,
				TotalDeleted = s.TotalDeleted,
				TotalFailedToDelete = s.TotalFailedToDelete,
				TotalProcessed = s.TotalProcessed,
				Type = WipeEventType.Statistics,
			});

		var objectDeletion = CommonFilter(db.GetTable<WipeObjectDeletionEvent>())
			.Select(s => new WipeEvent
			{
				EventId = s.EventId,
				TaskId = s.TaskId,
				TaskGroup = s.TaskGroup,
				Severity = s.Severity,
				SessionId = s.SessionId,
				TimeStamp = s.TimeStamp,
				UserName = s.UserName,
				UserType = s.UserType,
				ObjectType = s.ObjectType,
				ObjectName = s.ObjectName,
				Error = s.Error,
				Type = WipeEventType.Deletion,
			});

		var profiles = CommonFilter(db.GetTable<WipeProfileEvent>())
			.Select(s => new WipeEvent
			{
				EventId = s.EventId,
				TaskId = s.TaskId,
				TaskGroup = s.TaskGroup,
				Severity = s.Severity,
				SessionId = s.SessionId,
				TimeStamp = s.TimeStamp,
				UserName = s.UserName,
				UserType = s.UserType,
				ApplicationName = s.ApplicationName,
				ApplicationDirectory = s.ApplicationDirectory,
				DecisionReason = s.DecisionReason,
				Error = s.Error,
				Verdict = s.Verdict,
				Type = WipeEventType.Profile,
			});

		// The parts are joined in memory in a fixed order: statistics, then deletions, then
		// profiles. No time sort is applied.
		return stats
			.AsEnumerable()
			.Concat(objectDeletion.AsEnumerable())
			.Concat(profiles.AsEnumerable())
			.AsQueryable();
	}
}
