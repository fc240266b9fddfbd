/*
 * Adds a filter value per column id, removes one column's filter, or removes all of them.
 */
namespace NorveVia.UI.Core.Collections.ViewModels;

public interface ISourceFiltering
{
    void AddFilter(object columnId, object item);

    void RemoveFilter(object columnId);

    void RemoveAllFiltersCommand();
}
