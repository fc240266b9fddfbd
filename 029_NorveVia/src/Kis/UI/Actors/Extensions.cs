namespace NorveVia.Kis.UI.Actors
{
  /// <summary>
  /// Расширения для акторов
  /// </summary>
  public static class Extensions
  {
    /// <summary>
    /// Отправить сообщение в очередь
    /// </summary>
    /// <param name="actor">Актер которому отправляется сообщение</param>
    /// <param name="message">Сообщение</param>
    public static void Post(this IActor actor, Message message)
    {
      // Uses the same shared queue as Actor.Post, so any IActor can receive messages, not only
      // Actor subclasses.
      Actor.Post(actor, message);
    }
  }
}
