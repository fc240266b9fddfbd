/*
 * Gives an item an integer Index that callers can both read and set.
 */
namespace NorveVia.UI.Core.Collections.ViewModels;

public interface IIndexed
{
    int Index { get; set; }
}
