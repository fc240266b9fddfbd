/*
 * Wraps an alert command together with an ActionId, which the base AlertCommand does not hold;
 * execution and marking the alert context as decided are handled by the base class.
 */
using System;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Platform.Services.Alerts
{
  public sealed class AlertActionCommand : AlertCommand
  {
    public AlertActionCommand(IAlertContext alertContext, Action executeMethod, ActionId actionId)
      : base(alertContext, executeMethod)
    {
      ActionId = actionId;
    }

    public AlertActionCommand(IAlertContext alertContext, Action executeMethod, ActionId actionId, Func<bool> canExecuteMethod)
      : base(alertContext, executeMethod, canExecuteMethod)
    {
      ActionId = actionId;
    }

    /// <summary>
    /// The ActionId is set once in either constructor and never changes afterwards.
    /// </summary>
    public ActionId ActionId { get; }
  }
}
