/*
 * Maps a row whose user could not be resolved. It carries only a login beside the BaseEvent
 * columns.
 */
using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.UI.Platform.Reports.Model.WebControl;

[Table("WebControlUnresolvedUserNameReport_raw_View")]
public sealed class WebControlUnresolvedUserNameReport : BaseEvent
{
	#region Fields from view
	[Column("login"), NotNull] public string Login { get; set; }
	#endregion
}
