namespace NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata
{
    /// <summary>
    /// Marks a report collection with the type of its rows; the grid builds its columns from
    /// TColumn's properties.
    /// </summary>
    public interface IColumnsMetadata<TColumn>
    {
    }
}
