/*
 * Abstract base that adds a required request URI and description to the base event fields.
 */
using NorveVia.UI.Platform.Reports.Model.Common;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model;

public abstract class RequestUriReport : BaseEvent
{
    [Column("requestUri"), NotNull]
    public string RequestUri { get; set; }

    [Column("description"), NotNull]
    public string Description { get; set; }
}
