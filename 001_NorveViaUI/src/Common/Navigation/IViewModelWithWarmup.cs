using JetBrains.Annotations;

namespace NorveVia.UI.Common.Navigation
{
    /// <summary>
    /// Вьюмодель для разогрева зависимостей java-скриптом в прогретой веб-вкладке
    /// </summary>
    [PublicAPI]
    public interface IViewModelWithWarmup
    {
        /// <summary>
        /// Возвращает awaiter, ожидающий разогрева перед анимированным переходом на вьюху.
        /// Нужен для того, чтобы применить последние патчи к javascript и css перед тем, как на экране появится контент.
        /// </summary>
        /// <returns></returns>
        WarmupAwaiter GetAwaiter();
        
        /// <summary>
        /// метод будет вызван, когда <see cref="WarmupAwaiter"/> вернёт false
        /// </summary>
        /// <returns>вернуть false, чтобы выполнился обычный сценарий навигации</returns>
        bool HandleWaitTimeout();
    }
}
