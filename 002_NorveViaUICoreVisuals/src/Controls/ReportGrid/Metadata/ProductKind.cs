/*
 * Flags: Kis is 1, Kes 2, Ksvla 4; All is 7 and B2B is 6.
 */
namespace NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata;

[Flags]
public enum ProductKind
{
    All = Kis | Kes | Ksvla,
    B2B = Kes | Ksvla,

    Kis = 1 << 0,
    Kes = 1 << 1,
    Ksvla = 1 << 2
}
