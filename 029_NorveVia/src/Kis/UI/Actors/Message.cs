using System;

namespace NorveVia.Kis.UI.Actors
{
  /// <summary>
  /// Сообщение
  /// </summary>
  public abstract class Message
  {
    /// <summary>
    /// Сообщение, которое по получению выполняет делегат
    /// </summary>
    public sealed class Executable
      : Message
    {
      /// <summary>
      /// Конструктор
      /// </summary>
      /// <param name="action">Выполняемый метод</param>
      public Executable(Action action)
      {
        _action = action;
      }

      /// <summary> Выполняет переданный делегат</summary>
      public void Apply()
      {
        // Runs on whatever thread calls Apply, which is the actor thread when called from
        // ApplyActor. A null action throws here, not in the constructor.
        _action();
      }

      public override string ToString()
      {
        // Target is null for a static method, which leaves only the type name.
        return $"{nameof(Executable)} {_action.Target}";
      }

      /// <summary>
      /// Делегат, выполняемый по получению сообщения
      /// </summary>
      private readonly Action _action;
    }

    public override string ToString()
    {
      // Subclasses that do not override this report their own type name.
      return GetType().Name;
    }
  }
}
