using System.Threading.Tasks;
using NorveVia.UI.Core.Navigation;

namespace NorveVia.UI.Common.Navigation;

/// <summary>
/// Класс Awaiter для ожидания завершения прогрева Navigation
/// </summary>
public sealed class WarmupAwaiter
{
    /// <summary>
    /// Конструктор WarmupAwaiter
    /// </summary>
    public WarmupAwaiter()
    {
        // Completes at most once; the TrySetResult calls make later completion attempts no-ops.
        _taskCompletionSource = new TaskCompletionSource<bool>();
    }

    /// <summary>
    /// Метод. Выполняющийся при успешном завершении прогрева. Устанавливает в Task результат
    /// </summary>
    public void SetWarmupComplite()
    {
        ViewLauncherTrace.Tracer.TraceInformation("Warmup was completed");

        // A success or failure signal arriving after the first one is ignored, so the first
        // outcome wins.
        _taskCompletionSource.TrySetResult(true);
    }

    /// <summary>
    /// Метод. Выполняющийся при провале прогрева. Устанавливает в Task результат
    /// </summary>
    public void SetWarmupFailed()
    {
        ViewLauncherTrace.Tracer.TraceInformation("Warmup was failed");

        _taskCompletionSource.TrySetResult(false);
    }

    /// <summary>
    /// Метод для получения ссылки на задачу ожидания
    /// </summary>
    /// <returns>
    /// Task. Результат его выполнения необходимо считать на UI потоке.
    /// </returns>
    public Task<bool> GetWaitTask()
    {
        // Every caller shares the same task, and it never completes if neither completion method
        // is called.
        return _taskCompletionSource.Task;
    }

    private readonly TaskCompletionSource<bool> _taskCompletionSource;
}
