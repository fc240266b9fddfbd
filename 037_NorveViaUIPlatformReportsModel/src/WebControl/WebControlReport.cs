/*
 * Maps a web control detection row: the user, the requested page, the matching rule and the
 * verdict. Five rule columns are stored as byte blobs. NotColumn properties decode them into
 * lists, which WebControlProvider copies into WebControlEvent.
 */
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.UI.Platform.Reports.Model.WebControl;

[Table("WebControlReport_raw_View")]
public sealed class WebControlReport : ApplicationBaseEvent
{
	#region Fields from view
	[Column("user.name"), NotNull] public string UserName { get; set; }
	[Column("user.type"), NotNull] public UserOrigin UserType { get; set; }

	[Column("requestedPage"), NotNull] public string RequestedPage { get; set; }
	[Column("rule.name"), NotNull] public string RuleName { get; set; }
	[Column("rule.contentCategories"), NotNull] public byte[] RuleContentCategories { get; set; }
	[Column("rule.contentCategorySource"), NotNull] public byte[] RuleContentCategorySource { get; set; }
	[Column("rule.dataTypeCategories"), NotNull] public byte[] RuleDataTypeCategories { get; set; }
	[Column("rule.principals"), NotNull] public byte[] RulePrincipals { get; set; }
	[Column("rule.addressMasks"), NotNull] public byte[] RuleAddressMasks { get; set; }
	[Column("verdict"), NotNull] public Verdict Verdict { get; set; }

	/// <summary>
	/// NotColumn keeps the mapper from treating this property as a view column. The blob is decoded
	/// again on every read and gives a new list each time, so read it once per row.
	/// </summary>
	[NotColumn]
	public List<WebControlContentCategory> RuleContentCategoriesValue => RuleContentCategories.ToEnumArray<WebControlContentCategory>().ToList();

	[NotColumn]
	public List<WebControlDetectSource> RuleContentCategorySourceValue => RuleContentCategorySource.ToEnumArray<WebControlDetectSource>().ToList();

	[NotColumn]
	public List<WebControlFormatCategory> RuleDataTypeCategoriesValue => RuleDataTypeCategories.ToEnumArray<WebControlFormatCategory>().ToList();

	/// <summary>
	/// Principals and address masks decode to strings, and any entry may be null.
	/// </summary>
	[NotColumn]
	public List<string?> RulePrincipalsValue => RulePrincipals.ToStringArray().ToList();

	[NotColumn]
	public List<string?> RuleAddressMasksValue => RuleAddressMasks.ToStringArray().ToList();
	#endregion
}
