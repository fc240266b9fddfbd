/*
 * Exposes a statistics view model, typed only as object.
 */
namespace NorveVia.UI.Core;

public interface IStatisticsViewModelProvider
{
    object ViewModel { get; }
}
