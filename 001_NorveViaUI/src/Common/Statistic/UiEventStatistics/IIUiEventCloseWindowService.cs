/*
 * Sends a statistics event when a WPF window closes; the caller passes the Window that is closing.
 */
using System.Windows;
using JetBrains.Annotations;
using NorveVia.UI.Platform.Services.Statistics;

namespace NorveVia.UI.Common.Statistic.UiEventStatistics
{
    [PublicAPI]
    public interface IIUiEventCloseWindowService
    {
        /// <summary>
        /// Метод отправляет событие закрытия окна
        /// </summary>
        public void SendWindowClosedEvent(Window window);
    }
}
