/*
 * Gathers web control detections, profile rows and unresolved-user-name rows into WebControlEvent
 * objects. Each source has a matching private From overload.
 */
namespace NorveVia.UI.Platform.Reports.Model.WebControl;

public sealed class WebControlProvider : DbItemsProvider<WebControlEvent>
{
	public WebControlProvider(string dbLocation) : base(dbLocation)
	{
	}

	/// <summary>
	/// The compiler picks the From overload that matches the row type passed to Items, so a new
	/// source needs its own From overload. Each part is moved to LINQ to Objects before Concat. The
	/// result keeps the order reports, then profiles, then unresolved names, with no sort applied.
	/// </summary>
	protected override IQueryable<WebControlEvent> GetItems(DataConnection db)
	{
		var reports = Items<WebControlReport>(db, From);
		var profiles = Items<WebControlProfileReport>(db, From);
		var unresolved = Items<WebControlUnresolvedUserNameReport>(db, From);
		return reports.AsEnumerable()
			.Concat(profiles.AsEnumerable())
			.Concat(unresolved.AsEnumerable())
			.AsQueryable();
	}


	/// <summary>
	/// This is the only mapping that decodes the rule byte columns, through the *Value properties.
	/// SessionId, Error and DecisionReason keep their defaults.
	/// </summary>
	private WebControlEvent From(WebControlReport row) => new()
	{
		RequestedPage = row.RequestedPage,
		RuleName = row.RuleName,
		RuleContentCategories = row.RuleContentCategoriesValue,
		RuleContentCategorySource = row.RuleContentCategorySourceValue,
		RuleDataTypeCategories = row.RuleDataTypeCategoriesValue,
		RulePrincipals = row.RulePrincipalsValue,
		RuleAddressMasks = row.RuleAddressMasksValue,
		EventId = row.EventId,
		ApplicationType = row.ApplicationType,
		ApplicationDescription = row.ApplicationDescription,
		ApplicationName = row.ApplicationName,
		ApplicationDirectory = row.ApplicationDirectory,
		ApplicationPid = row.ApplicationPid,
		UserName = row.UserName,
		UserType = row.UserType,
		Verdict = row.Verdict,
		Severity = row.Severity,
		TaskGroup = row.TaskGroup,
		TaskId = row.TaskId,
		TimeStamp = row.TimeStamp,
		Type = WebControlEventType.Report,
	};

	/// <summary>
	/// Profile rows leave RequestedPage, the rule fields and ApplicationDescription null, and
	/// ApplicationType and ApplicationPid at their defaults.
	/// </summary>
	private WebControlEvent From(WebControlProfileReport row) => new()
	{
		ApplicationName = row.ApplicationName,
		ApplicationDirectory = row.ApplicationDirectory,
		DecisionReason = row.DecisionReason,
		Error = row.Error,
		EventId = row.EventId,
		SessionId = row.SessionId,
		Severity = row.Severity,
		TaskGroup = row.TaskGroup,
		TaskId = row.TaskId,
		TimeStamp = row.TimeStamp,
		UserName = row.UserName,
		UserType = row.UserType,
		Verdict = row.Verdict,
		Type = WebControlEventType.Profile,
	};

	/// <summary>
	/// The login is shown as UserName. UserType, Verdict and every application or rule field keep
	/// their defaults or null.
	/// </summary>
	private WebControlEvent From(WebControlUnresolvedUserNameReport row) => new()
	{
		EventId = row.EventId,
		Severity = row.Severity,
		TaskGroup = row.TaskGroup,
		TaskId = row.TaskId,
		TimeStamp = row.TimeStamp,
		UserName = row.Login,
		Type = WebControlEventType.UnresolvedUserName
	};
}
