using System.Threading;
using System.Threading.Tasks;

namespace NorveVia.UI.Platform.Services.Settings.AggregatedSettings
{

/// <summary>
/// The aggregate apply that most callers start without a cancellation token and do not await: the
/// outcome reaches them through the builder's applied/cancelled handlers.
/// </summary>
public static class SettingsAggregateExtensions
{
    public static Task ApplySettings(this ISettingsAggregate settingsAggregate)
    {
        return settingsAggregate.ApplySettingsAsync(CancellationToken.None);
    }
}

} // NorveVia.UI.Platform.Services.Settings.AggregatedSettings
