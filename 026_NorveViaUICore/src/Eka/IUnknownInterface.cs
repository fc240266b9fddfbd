namespace NorveVia.UI.Core.Eka
{
    /// <summary>
    /// Интерфейс, обеспечивающий возможность получения запрошенного интерфейса.
    /// </summary>
    public interface IUnknownInterface
    {
        /// <summary>
        /// Метод возвращает другой интерфейс для данного объекта.
        /// </summary>
        /// <typeparam name="T">Требуемый интерфейс.</typeparam>
        /// <returns>Экземпляр запрошенного интерфейса.</returns>
        T QueryInterface<T>();
    }
}
