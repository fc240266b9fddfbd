/*
 * Merges one profile view and four product-binding views into a single KscServerBindingEvent
 * stream, concatenated in memory with profile rows first. Profile rows go through their own From
 * overload, which copies user, application, session and verdict fields and tags each row Profile.
 * The four binding views share the BaseEvent overload, which copies only the common columns and
 * tags every row Record.
 */
using System.Linq;
using System.Linq.Expressions;
using NorveVia.UI.Platform.Reports.Model.Common.Av;
using LinqToDB.Data;

namespace NorveVia.UI.Platform.Reports.Model.Kes.KscServerBinding
{
	/// <summary>
	/// Inherits the profile-report columns so both row kinds fit one type. Record rows leave the
	/// profile-only fields at their defaults.
	/// </summary>
	public sealed class KscServerBindingEvent : BaseAvProfileReportEvent
	{
		public KscServerBindingEventType Type { get; set; }
	}

	public sealed class KscServerBindingEventProvider : DbItemsProvider<KscServerBindingEvent>
	{
		public KscServerBindingEventProvider(string dbLocation) : base(dbLocation)
		{
		}

		protected override IQueryable<KscServerBindingEvent> GetItems(DataConnection db)
		{
			var profileReports = Items<KscServerBindingProfileReport>(db, From);
			var productBindedReports = Items<ProductBindedToKscServerReport>(db, From);
			var productBindingDisabledReports = Items<ProductBindingDisabledReport>(db, From);
			var productHasBeenBlockedReports = Items<ProductHasBeenBlockedReport>(db, From);
			var productRebindedReports = Items<ProductRebindedToKscServerReport>(db, From);

			// AsEnumerable makes this Concat chain run in memory, and AsQueryable only wraps the
			// combined sequence.
			var combinedQuery = profileReports.AsEnumerable()
				.Concat(productBindedReports)
				.Concat(productBindingDisabledReports)
				.Concat(productHasBeenBlockedReports)
				.Concat(productRebindedReports);

			return combinedQuery.AsQueryable();
		}

		/// <summary>
		/// All four binding views receive the same Type, Record, so Type alone does not tell them
		/// apart. User, application, session and verdict fields stay unset.
		/// </summary>
		private static KscServerBindingEvent From(Common.BaseEvent report)
		{
			return new KscServerBindingEvent
			{
				EventId = report.EventId,
				Severity = report.Severity,
				TaskGroup = report.TaskGroup,
				TaskId = report.TaskId,
				TimeStamp = report.TimeStamp,
				Type = KscServerBindingEventType.Record
			};
		}

		private static KscServerBindingEvent From(KscServerBindingProfileReport report)
		{
			return new KscServerBindingEvent
			{
				EventId = report.EventId,
				Severity = report.Severity,
				TaskGroup = report.TaskGroup,
				TaskId = report.TaskId,
				TimeStamp = report.TimeStamp,
				UserName = report.UserName,
				UserType = report.UserType,
				ApplicationName = report.ApplicationName,
				ApplicationDirectory = report.ApplicationDirectory,
				SessionId = report.SessionId,
				Error = report.Error,
				Verdict = report.Verdict,
				DecisionReason = report.DecisionReason,
				Type = KscServerBindingEventType.Profile
			};
		}
	}
}
