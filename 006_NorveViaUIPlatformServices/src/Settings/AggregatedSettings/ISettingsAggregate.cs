/*
 * Applies a built group of settings asynchronously and honours the given cancellation token.
 */
using System.Threading;
using System.Threading.Tasks;

namespace NorveVia.UI.Platform.Services.Settings.AggregatedSettings
{

public interface ISettingsAggregate
{
    Task ApplySettingsAsync(CancellationToken cancellation);
}

} // NorveVia.UI.Platform.Services.Settings.AggregatedSettings
