using System;

namespace NorveVia.UI.Platform.Balloons.AutoTests
{
    /// <summary>
    /// Интерфейс для подписки\отписки от событий прихода нотификации
    /// </summary>
    public interface IBalloonNotificationEvents
    {
        /// <summary>
        /// Подписывает обработчик handler на событие прихода нотификации
        /// </summary>
        /// <param name="handler">обработчик, который подписывается на событие прихода нотификации</param>
        void SubscribeToBalloonArrivedEvent(Action<object> handler);

        /// <summary>
        /// Отписывает обработчик handler от события прихода нотификации
        /// </summary>
        /// <param name="handler">обработчик, который отписывается от события прихода нотификации</param>
        void UnSubscribeFromBalloonArrivedEvent(Action<object> handler);
    }
}
