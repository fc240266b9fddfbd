using System;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Actors
{
  /// <summary>
  /// Актор для выполнения отложенных действий в потоке акторов. In a msg passed a delegate
  /// </summary>
  public sealed class ApplyActor
    : Actor 
  {
    /// <summary> Общий экземпляр актера. </summary>
    public static readonly ApplyActor Instance = new ApplyActor();

    /// <summary>
    /// Отправить сообщение для выполнения в потоке акторов
    /// </summary>
    /// <param name="action">Действие для выполнения</param>
    /// <see cref="Message.Executable"/>
    public void Post(Action action)
    {
      // Wraps the action in an Executable; OnMessage runs it on the actor thread and ignores any
      // other message type.
      Post(new Message.Executable(action));
    }

    /// <summary>
    ///  Обработка полученного сообщения - выполнение делегата, если тип правильный
    /// </summary>
    protected override void OnMessage(Message message)
    {
      ( message as Message.Executable )?.Apply();
    }
  }
}
