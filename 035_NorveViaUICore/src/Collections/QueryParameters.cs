namespace NorveVia.UI.Core.Collections;

/// <summary>
/// Filter and sort values of a report query: the sort property and direction, the time span, the
/// severities, the search text and the filters by property value.
/// </summary>
public sealed class QueryParameters
{
    public string PropertyName { get; set; }

    public SortDirection Direction { get; set; }

    public DateTime From { get; set; }

    public DateTime To { get; set; }

    public SeverityFlags SeverityFlags { get; set; }

    public string SearchValue { get; set; }

    /// <summary>
    /// Localized property name to the value it must equal.
    /// </summary>
    public IDictionary<string, object> FilterByLocalizedProperties { get; set; } = new Dictionary<string, object>();

    /// <summary>
    /// Filters a provider reads by name of its own, such as "SessionId".
    /// </summary>
    public IDictionary<string, object> FilterByCustomProperties { get; set; } = new Dictionary<string, object>();

    /// <summary>
    /// A copy whose filter dictionaries are new, so later changes to either side stay apart.
    /// </summary>
    public QueryParameters Copy() => new QueryParameters
    {
        PropertyName = PropertyName,
        Direction = Direction,
        From = From,
        To = To,
        SeverityFlags = SeverityFlags,
        SearchValue = SearchValue,
        FilterByLocalizedProperties = new Dictionary<string, object>(FilterByLocalizedProperties),
        FilterByCustomProperties = new Dictionary<string, object>(FilterByCustomProperties),
    };

    public override string ToString() =>
        $"{nameof(PropertyName)}={PropertyName} {nameof(Direction)}={Direction} {nameof(From)}={From:O} {nameof(To)}={To:O} " +
        $"{nameof(SeverityFlags)}={SeverityFlags} {nameof(SearchValue)}={SearchValue} " +
        $"{nameof(FilterByLocalizedProperties)}=[{string.Join(", ", FilterByLocalizedProperties.Select(p => $"{p.Key}={p.Value}"))}] " +
        $"{nameof(FilterByCustomProperties)}=[{string.Join(", ", FilterByCustomProperties.Select(p => $"{p.Key}={p.Value}"))}]";
}
