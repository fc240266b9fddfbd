namespace NorveVia.UI.Core.Eka
{
    /// <summary>
    /// Интерфейс, обеспечивающий добавление и получение сервисов.
    /// </summary>
    public interface IServiceRegistry
    {
        /// <summary>
        /// Регистрация сервиса
        /// </summary>
        /// <typeparam name="T">Тип интерфейса регистрируемого сервиса.</typeparam>
        /// <param name="service">регистрируемый сервис</param>
        void RegisterService<T>(IUnknownInterface service) where T : IUnknownInterface;

        /// <summary>
        /// Удаление ранее зарегистрированного сервиса
        /// </summary>
        /// <typeparam name="T">Тип интерфейса отрегистрируемого сервиса.</typeparam>
        /// <param name="service">удаляемый сервис</param>
        void UnregisterService<T>(IUnknownInterface service) where T : IUnknownInterface;
    }
}
