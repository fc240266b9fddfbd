using System;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.UI.Platform.Services.Alerts
{
  /// <summary>
  /// Builds commands whose execute delegate first runs the caller's action and then calls
  /// TrySetDecided on the alert context. There is a parameterless form and a form for a typed
  /// parameter, each with an optional can-execute check.
  /// </summary>
  public class AlertCommand : DelegateCommand
  {
    public AlertCommand(IAlertContext alertContext, Action executeMethod)
      : base(() =>
             {
               // TrySetDecided runs only after executeMethod returns; if the action throws, the
               // context is not marked decided.
               executeMethod();

               alertContext.TrySetDecided();
             })
    {
      // These guards run after the base constructor has received the wrapping lambda, which is
      // never null itself; the checks still reject a null context or action before the command can
      // be used.
      Guard.ArgumentIsNotNull(alertContext);
      Guard.ArgumentIsNotNull(executeMethod);
    }

    public AlertCommand(IAlertContext alertContext, Action executeMethod, Func<bool> canExecuteMethod)
      : base(() =>
             {
               executeMethod();

               alertContext.TrySetDecided();
             }, canExecuteMethod)
    {
      Guard.ArgumentIsNotNull(alertContext);
      Guard.ArgumentIsNotNull(executeMethod);
      Guard.ArgumentIsNotNull(canExecuteMethod);
    }
  }

  public sealed class AlertCommand<T> : DelegateCommand<T>
  {
    public AlertCommand(IAlertContext alertContext, Action<T> executeMethod)
      : base(t =>
             {
               executeMethod(t);

               alertContext.TrySetDecided();
             })
    {
      Guard.ArgumentIsNotNull(alertContext);
      Guard.ArgumentIsNotNull(executeMethod);
    }

    public AlertCommand(IAlertContext alertContext, Action<T> executeMethod, Func<T, bool> canExecuteMethod)
      : base(t =>
             {
               executeMethod(t);

               alertContext.TrySetDecided();
             }, canExecuteMethod)
    {
      Guard.ArgumentIsNotNull(alertContext);
      Guard.ArgumentIsNotNull(executeMethod);
      Guard.ArgumentIsNotNull(canExecuteMethod);
    }
  }
}
