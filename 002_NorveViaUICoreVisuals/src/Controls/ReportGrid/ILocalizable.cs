/*
 * Object that produces its own localized string through Localize.
 */
namespace NorveVia.UI.Core.Visuals.Controls.ReportGrid;

public interface ILocalizable
{
    string Localize();
}
