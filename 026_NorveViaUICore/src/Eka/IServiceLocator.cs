namespace NorveVia.UI.Core.Eka
{
    /// <summary>
    /// Интерфейс для получения и запроса доступности сервисов.
    /// </summary>
    public interface IServiceLocator : IUnknownInterface
    {
        /// <summary>
        /// Возвращает интерфейс с запрошенными сервисом.
        /// </summary>
        /// <typeparam name="T">Тип интерфейса сервиса</typeparam>
        /// <returns>Экземпляр запрошенного сервиса</returns>
        T GetInterface<T>() where T : IUnknownInterface;

        /// <summary>
        /// Возвращает интерфейс с запрошенными сервисом по его ключу.
        /// </summary>
        /// <typeparam name="T">Тип интерфейса сервиса</typeparam>
        /// <param name="serviceKey">ключ сервиса</param>
        /// <returns>Экземпляр запрошенного сервиса</returns>
        T GetInterface<T>(uint serviceKey) where T : IUnknownInterface;

        /// <summary>
        /// Возвращает доступность сервиса.
        /// </summary>
        /// <typeparam name="T">Тип интерфейса сервиса</typeparam>
        /// <returns><b>true</b>, если сервис доступен</returns>
        bool IsAvailable<T>() where T : IUnknownInterface;

        /// <summary>
        /// Возвращает доступность сервиса.
        /// </summary>
        /// <typeparam name="T">Тип интерфейса сервиса</typeparam>
        /// <param name="serviceKey">ключ сервиса</param>
        /// <returns><b>true</b>, если сервис доступен</returns>
        bool IsAvailable<T>(uint serviceKey) where T : IUnknownInterface;
    }
}
