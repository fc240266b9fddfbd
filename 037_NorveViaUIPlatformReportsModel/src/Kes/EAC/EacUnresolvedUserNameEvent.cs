/*
 * Maps rows of the EAC unresolved user name view to a base event plus a required login string.
 */
using NorveVia.UI.Platform.Reports.Model.Common;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.Kes.EAC
{
	[Table("EACUnresolvedUserNameReport_raw_View")]
	public sealed class EacUnresolvedUserNameEvent : BaseEvent
	{
		[Column("login")]
		[NotNull]
		public string Login { get; set; }
	}
}
