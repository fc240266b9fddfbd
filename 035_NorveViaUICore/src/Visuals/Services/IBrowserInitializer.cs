using System.Threading.Tasks;

namespace NorveVia.UI.Core.Visuals.Services;

/// <summary>
/// Сервис, выполняющий инициализацию браузера.
/// </summary>
public interface IBrowserInitializer
{
    /// <summary>
    /// Warms the browser up ahead of time. The returned Task completes when warmup ends.
    /// </summary>
    Task StartWarmup();
}
