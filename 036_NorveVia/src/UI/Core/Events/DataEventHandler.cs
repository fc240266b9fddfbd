namespace NorveVia.UI.Core.Events
{
    /// <summary>
    /// Событие с данными
    /// </summary>
    /// <typeparam name="T">Тип данных</typeparam>
    /// <param name="sender">Объект, вызвавший событие</param>
    /// <param name="eventArgs">Данные события</param>
    public delegate void DataEventHandler<T>(object sender, DataEventArgs<T> eventArgs);
}
