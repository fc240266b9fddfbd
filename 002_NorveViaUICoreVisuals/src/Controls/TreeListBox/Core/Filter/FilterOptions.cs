namespace NorveVia.UI.Core.Visuals.Controls.TreeListBox.Core.Filter;

/// <summary>
/// What a filtered tree model looks for: the search text, the displayed properties to search in,
/// extra sources of searchable values, and how many matches per item to report.
/// </summary>
public sealed class FilterOptions
{
    public string SearchText { get; set; }

    public IEnumerable<string> PropertyNames { get; set; }

    public IEnumerable<FilterSource> FilterSources { get; set; }

    public int MaxMatchedResultsCount { get; set; } = int.MaxValue;
}
