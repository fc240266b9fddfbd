namespace NorveVia.Kis.UI.Reports.DataAccess.ParentalControl;

/// <summary>
/// The content category a blocked download is stored with. The native numbering is not here: the
/// values follow the order of the report-to-engine table that reads them.
/// </summary>
public enum FileContentCategory
{
    Document,
    Photo,
    Video,
    Audio,
    Archive
}
