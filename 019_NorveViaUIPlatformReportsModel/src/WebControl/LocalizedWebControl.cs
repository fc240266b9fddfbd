/*
 * Presents a WebControlEvent as string report columns, reading each value from SourceEvent and
 * localizing application details, the verdict and resource-backed category lists.
 * GetListStringPresentation joins each list-valued rule field into one comma-separated cell, after
 * an optional per-item resource lookup. GetDescriptionInternal chooses the description fields by
 * event type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata;
using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.UI.Platform.Reports.Model.WebControl
{
	[ColumnOrder("TimestampDate", "Name", "Application", "ApplicationName", "ApplicationPath",
		"ApplicationPid", "User", "UserType",
		"RequestedPage", "RuleName", "RulePrincipals", "RuleAddressMasks",
		"RuleDataTypeCategories", "RuleContentCategorySource", "RuleContentCategories")]
	[LocalizationDefaultScopeAttribute("Report_headers")]
	public sealed class LocalizedWebControl : LocalizedKesEvent<WebControlEvent>, ILocalizedProfileEvent
	{
		public string Application => LocalizeApplication(SourceEvent.ApplicationType, SourceEvent.ApplicationDescription);
		public string ApplicationName => LocalizeApplicationName(SourceEvent.ApplicationType, SourceEvent.ApplicationName);
		public string ApplicationPath => LocalizeApplicationPath(SourceEvent.ApplicationType, SourceEvent.ApplicationDirectory);
		public string ApplicationPid => LocPid(SourceEvent.ApplicationPid);
		public string User => SourceEvent.UserName;
		public string UserType => LocalizeToUserType(SourceEvent.UserType);
		public string RequestedPage => SourceEvent.RequestedPage;
		public string RuleName => SourceEvent.RuleName;
		/// <summary>
		/// The identity selector joins principals and address masks as they are, with no resource
		/// lookup.
		/// </summary>
		public string RulePrincipals => GetListStringPresentation(SourceEvent.RulePrincipals, l => l);
		public string RuleAddressMasks => GetListStringPresentation(SourceEvent.RuleAddressMasks, l => l);
		/// <summary>
		/// Each item becomes a key made of "DataFormat_" plus the item, resolved in the WebControl
		/// scope; the two properties below differ only by key prefix.
		/// </summary>
		public string RuleDataTypeCategories => GetListStringPresentation(SourceEvent.RuleDataTypeCategories,
			l => l.Select(item => LocalizedResourcesProvider.GetResourceString($"DataFormat_{item}", "WebControl")).ToList());
		public string RuleContentCategorySource => GetListStringPresentation(SourceEvent.RuleContentCategorySource,
			l => l.Select(item => LocalizedResourcesProvider.GetResourceString($"ContentCategorySource_{item}", "WebControl")).ToList());
		public string RuleContentCategories => GetListStringPresentation(SourceEvent.RuleContentCategories,
			l => l.Select(item => LocalizedResourcesProvider.GetResourceString($"ContentCategory_{item}", "WebControl")).ToList());

		#region Grouping properties

		/// <summary>
		/// Ignored, and absent from both ColumnOrder and every description list in this class.
		/// </summary>
		[Ignored]
		public string Component => LocalizeTaskId(SourceEvent.TaskId);
		[Ignored]
		public string Result => LocalizeVerdict(SourceEvent.Verdict);
		[Ignored]
		public string DecisionReason => LocalizeToDecisionReason(SourceEvent.DecisionReason);
		[Ignored]
		public string Error => LocalizeSystemError(SourceEvent.Error);

		#endregion


		/// <summary>
		/// Profile reuses the shared profile fields, Dcc shows only name and user, and every other
		/// type falls through to the full list, which matches ColumnOrder without TimestampDate.
		/// </summary>
		protected override IEnumerable<string> GetDescriptionInternal()
		{
			switch (SourceEvent.Type)
			{
				case WebControlEventType.Profile:
					return GetProfileDescriptionFields(this);
				case WebControlEventType.Dcc:
					return ["Name", "User"];
			}
			return ["Name", "Application", "ApplicationName", "ApplicationPath", "ApplicationPid", "User", "UserType",
				"RequestedPage", "RuleName", "RulePrincipals", "RuleAddressMasks", "RuleDataTypeCategories", "RuleContentCategorySource", "RuleContentCategories"];
		}

		/// <summary>
		/// A null list yields an empty cell; otherwise the selected strings are joined with ", ",
		/// so ["a", "b"] gives "a, b" and an empty list gives "".
		/// </summary>
		private string GetListStringPresentation<TListType>(TListType list, Func<TListType, List<string>> listSelector)
			where TListType: class
			=> list == null ? string.Empty : string.Join(", ", listSelector(list));
	}
}
