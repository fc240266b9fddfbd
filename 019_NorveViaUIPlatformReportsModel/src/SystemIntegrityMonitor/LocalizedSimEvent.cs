/*
 * Presents a SimEvent from SourceEvent as string report columns: each property reads one field of
 * the event and either passes it through, turns a nullable count into text, or localizes an enum,
 * date, verdict or time span through helpers in the base class. ColumnOrder fixes the visible
 * column sequence, and no Ignored property appears in it. GetDescriptionInternal picks, by
 * SimEventType, the property names that describe one event. Those name strings must match these
 * properties, and an event type without a branch throws UnexpectedValueException.
 */
using System;
using System.Linq;
using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.UI.Platform.Reports.Model.SystemIntegrityMonitor
{
	/// <summary>
	/// Entries are property names, so renaming a property needs the same change here; TimestampDate
	/// and Name are not declared in this class.
	/// </summary>
	[ColumnOrder([
		"TimestampDate",
		"Name",
		"TaskName",
		"Result",
		"SimRuleName",
		"FileName",
		"RegistryKeyName",
		"RegistryValueName",
		"DeviceName",
		"DeviceType",
		"ObjectName",
		"User",
		"UserType",
		"NotFoundObjects",
		"AggregationType",
		"ModificationType",
		"CountReports",
		"CreatedCount",
		"ChangedCount",
		"DeletedCount",
		"Login",
		"AggregationTimeSpan",
		"AggregationStartTime",
		"LastAggregatedEventTime",
		"AffectedIncludes",
	])]
	[LocalizationDefaultScopeAttribute("Report_headers")]
	public sealed class LocalizedSimEvent : LocalizedKesEvent<SimEvent>, ILocalizedProfileEvent
	{
		/// <summary>
		/// Passes the prefix and the nullable enum to LocalizeEnum with the integrity-monitor event
		/// file; AggregationType and DeviceType take the same route with their own prefixes.
		/// </summary>
		public string ModificationType => LocalizeSimEnum<NorveVia.Platform.NativeInterop.Eka.AppCtrl.IntegrityMonitor.ObjectModification>("SimModificationType_", SourceEvent.ModificationType);

		public string AggregationType => LocalizeSimEnum<NorveVia.Platform.NativeInterop.Eka.Product.Reports.Sim.AggregationType>("SimAggregationType_", SourceEvent.AggregationType);

		public string SimRuleName => SourceEvent.RuleName;

		public string FileName => SourceEvent.FileName;

		public string RegistryKeyName => SourceEvent.RegistryKeyName;

		public string RegistryValueName => SourceEvent.RegistryValueName;

		public string DeviceName => SourceEvent.DeviceName;

		public string DeviceType => LocalizeSimEnum<NorveVia.Platform.NativeInterop.Eka.SystemInterceptors.DeviceMonitor.DeviceType>("SimDeviceType_", SourceEvent.DeviceType);

		public string ObjectName => SourceEvent.ObjectName;

		public string NotFoundObjects => SourceEvent.NotFoundObjects;

		/// <summary>
		/// A missing count shows as an empty cell, not "0": ModificationsCount 12 gives "12", and
		/// null gives "". The three counts below follow the same rule.
		/// </summary>
		public string CountReports => SourceEvent.ModificationsCount?.ToString() ?? string.Empty;

		public string CreatedCount => SourceEvent.CreatedCount?.ToString() ?? string.Empty;

		public string ChangedCount => SourceEvent.ChangedCount?.ToString() ?? string.Empty;

		public string DeletedCount => SourceEvent.DeletedCount?.ToString() ?? string.Empty;

		public string Login => SourceEvent.Login;

		/// <summary>
		/// The last aggregated event time goes first, as the finish argument; if either bound is
		/// null the cell is empty.
		/// </summary>
		public string AggregationTimeSpan => LocalizeSimAggregationTimeSpan(SourceEvent.LastAggregatedEventTime, SourceEvent.AggregationStartTime);

		public string AffectedIncludes => SourceEvent.AffectedIncludes;

		/// <summary>
		/// Hidden, yet still listed in ColumnOrder and named in the FileIntegrity description.
		/// </summary>
		[Hidden]
		public string AggregationStartTime => LocalizedDate(SourceEvent.AggregationStartTime);

		[Hidden]
		public string LastAggregatedEventTime => LocalizedDate(SourceEvent.LastAggregatedEventTime);

		/// <summary>
		/// Ignored properties stay out of ColumnOrder, but the FileRecord description still names
		/// ObjectHash, ObjectHashMd5 and SourceProcess, so renaming any of them must also update
		/// that list.
		/// </summary>
		[Ignored]
		public string ObjectHash => SourceEvent.Sha256;

		[Ignored]
		public string ObjectHashMd5 => SourceEvent.Md5;

		[Ignored]
		public string SourceProcess => SourceEvent.ProcessName;

		public string Result => LocalizeVerdict(SourceEvent.Verdict);

		[Ignored]
		public string ApplicationName => LocalizeApplicationName(applicationName: SourceEvent.ApplicationName);

		[Ignored]
		public string ApplicationPath => LocalizeApplicationPath(applicationDirectory: SourceEvent.ApplicationDirectory);

		public string User => SourceEvent.UserName;

		public string UserType => LocalizeToUserType(SourceEvent.UserType);

		[Ignored]
		public string DecisionReason => LocalizeToDecisionReason(SourceEvent.DecisionReason);
		[Ignored]
		public string Error => LocalizeSystemError(SourceEvent.Error);

		[Ignored]
		public string SessionId => LocInt(SourceEvent.SessionId);

		/// <summary>
		/// Gives the same text as the ignored Component property; TaskName is the shown column,
		/// which is why the Profile branch replaces Component with TaskName.
		/// </summary>
		public string TaskName => Component;

		[Ignored]
		public string Component => LocalizeTaskId(SourceEvent.TaskId);

		protected override System.Collections.Generic.IEnumerable<string> GetDescriptionInternal()
		{
			// Union keeps the first sequence's order and drops repeats, so Name and TaskName lead
			// every branch built on commonFields, and a name listed twice appears only once.
			var commonFields = new[] { "Name", "TaskName" };
			// Profile takes the shared profile field list from the base, swaps Component for
			// TaskName and materializes the result; ComTransientNotLaunched is the only branch
			// that returns a fixed array, naming Component instead of TaskName.
			return SourceEvent.EventType switch
			{
				SimEventType.Profile => GetProfileDescriptionFields(this).Except(["Component"]).Union(["TaskName"]).ToArray(),
				SimEventType.FileRecord => commonFields.Union(["SimRuleName", "FileName", "ObjectHash", "ObjectHashMd5",
					"SourceProcess", "ModificationType", "User", "UserType"]),
				SimEventType.FileModificationResult => commonFields.Union(["SimRuleName", "FileName", "ModificationType", "User", "UserType"]),
				SimEventType.FileAggregation => commonFields.Union(["AggregationType", "ObjectName"]),
				SimEventType.FileIntegrity => commonFields.Union(["SimRuleName", "ObjectName", "ModificationType", "CountReports",
					"AggregationTimeSpan", "AggregationStartTime", "LastAggregatedEventTime"]),
				SimEventType.FileNotFound => commonFields.Union(["SimRuleName", "NotFoundObjects"]),
				SimEventType.KeyRecord => commonFields.Union(["SimRuleName", "ModificationType", "RegistryKeyName", "RegistryValueName", "User", "UserType"]),
				SimEventType.KeyModificationResult => commonFields.Union(["SimRuleName", "ModificationType", "RegistryKeyName", "RegistryValueName", "User", "UserType"]),
				SimEventType.DeviceConnect => commonFields.Union(["DeviceType", "DeviceName", "ModificationType"]),
				SimEventType.FileSystemStatistics => commonFields.Union(["CreatedCount"]),
				SimEventType.IntegrityAgent => commonFields.Union(["CreatedCount", "ChangedCount", "DeletedCount"]),
				SimEventType.PasswordChange => commonFields.Union(["Login"]),
				SimEventType.ModificationRequest => commonFields.Union(["SimRuleName", "ModificationType", "FileName", "RegistryKeyName", "RegistryValueName", "User", "UserType"]),
				SimEventType.ModificationRequestResult => commonFields.Union(["SimRuleName", "ModificationType", "FileName", "RegistryKeyName", "RegistryValueName", "User", "UserType"]),
				SimEventType.ComTransientNotLaunched => new[] { "Name", "Component" },
				SimEventType.ComTransientObjectChanged => commonFields.Union(["SimRuleName", "AffectedIncludes"]),
				SimEventType.ComShellExecuteChanged => commonFields.Union(["SimRuleName", "AffectedIncludes"]),
				_ => throw new UnexpectedValueException(SourceEvent.EventType)
			};
		}

		/// <summary>
		/// The struct constraint lets the enum arrive as nullable; all three enum columns of this
		/// class go through here.
		/// </summary>
		private string LocalizeSimEnum<TEnum>(string prefix, TEnum? enumValue)
			where TEnum : struct
			=> LocalizeEnum(ReportLocFiles.SystemIntegrityMonitorEventFile, prefix, enumValue);

		/// <summary>
		/// Example: finish 500 and start 200 are both forwarded to LocalizeTimeSpan, while a null
		/// finish gives "" without calling it.
		/// </summary>
		private string LocalizeSimAggregationTimeSpan(long? finishTime, long? startTime)
			=> (finishTime != null && startTime != null) ? LocalizeTimeSpan(finishTime.Value, startTime.Value) : String.Empty;
	}
}
