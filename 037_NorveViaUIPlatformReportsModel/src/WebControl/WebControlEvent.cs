/*
 * Holds one flattened web control event that WebControlProvider builds from three different report
 * views. Each source fills only some properties, so the reference properties are nullable and stay
 * null when a source does not supply them. Value-type properties such as Verdict, ApplicationPid
 * or DecisionReason take their default instead. Type records which view the event came from.
 */
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.UI.Platform.Reports.Model.WebControl;

public sealed class WebControlEvent : BaseEvent
{
	#region Fields from Report
	public string? UserName { get; set; }
	public UserOrigin UserType { get; set; }
	public string? RequestedPage { get; set; }
	public string? RuleName { get; set; }
	/// <summary>
	/// These lists hold values decoded from WebControlReport byte columns. Only Report-type events
	/// fill them.
	/// </summary>
	public List<WebControlContentCategory>? RuleContentCategories { get; set; }
	public List<WebControlDetectSource>? RuleContentCategorySource { get; set; }
	public List<WebControlFormatCategory>? RuleDataTypeCategories { get; set; }
	public List<string?>? RulePrincipals { get; set; }
	public List<string?>? RuleAddressMasks { get; set; }
	public Verdict Verdict { get; set; }
	#endregion

	#region Fields from BaseProfileReportEvent
	public ApplicationType ApplicationType { get; set; }
	public string? ApplicationDescription { get; set; }
	public string? ApplicationName { get; set; }
	public string? ApplicationDirectory { get; set; }
	public int ApplicationPid { get; set; }
	public int SessionId { get; set; }
	public int Error { get; set; }
	public DecisionReason DecisionReason { get; set; }
	#endregion

	#region Non-original properties
	public WebControlEventType Type { get; set; }
	#endregion
}
