/*
 * Reads EAC settings rows from their own view, using EacEvent's columns.
 */
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.EAC
{
    [Table(Name = "EACSettingsReport_raw_View")]
    public sealed class EacSettingsEvent : EacEvent { }
}
