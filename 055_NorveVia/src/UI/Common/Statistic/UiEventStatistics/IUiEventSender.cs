using System;
using JetBrains.Annotations;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;

namespace NorveVia.UI.Common.Statistic.UiEventStatistics
{
    /// <summary>
    /// Отправляет события UI
    /// </summary>
    public interface IUiEventSender
    {
        /// <summary>
        /// Отправляет событие UI в сервиса технологической статистики (если возможно).
        /// </summary>
        /// <param name="viewSessionId"> Id сессии открытия окна, необходим для привязки события к окну, идентификатор переопределяет то, что лежит в event msg</param>
        /// <param name="isIgnored"> Лог события? </param>
        void Send([NotNull] UiEvent uiEvent, Guid? viewSessionId, bool isIgnored);

        /// <summary>
        /// Отправляет событие ui в сервиса технологической статистики (если возможно).
        /// </summary>
        void Send([NotNull] UiEvent uiEvent)
        {
            // Default overload: logged normally and bound to no view session.
            Send(uiEvent, false);
        }

        /// <summary>
        /// Отправляет событие ui в сервиса технологической статистики (если возможно).
        /// </summary>
        /// <param name="isIgnored"> Лог события? </param>
        void Send([NotNull] UiEvent uiEvent, bool isIgnored)
        {
            // A null session id leaves the session id carried in the event message in place.
            Send(uiEvent, default(Guid?), isIgnored);
        }

        /// <summary>
        /// Регистрирует обработчик статистики для модификации события перед отправкой.
        /// </summary>
        void RegisterStatisticsPreprocessor([NotNull] IUiEventStatisticsPreprocessor statisticsPreprocessor);

        /// <summary>
        /// Отменяет регистрацию обработчика статистики для модификации события перед отправкой.
        /// </summary>
        void UnregisterStatisticsPreprocessor([NotNull] IUiEventStatisticsPreprocessor statisticsPreprocessor);
    }
}
