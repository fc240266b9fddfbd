/*
 * Provides the default chat-interrupt behavior for license activation messages. There is no exit
 * or cancel confirmation, the confirmation object is a cancel-activation one, and the back, close,
 * exit and continue hooks only log. Subclasses override the hooks they handle.
 */
using System.Diagnostics.CodeAnalysis;
using NorveVia.Kis.UI.Chat.Common;
using NorveVia.Kis.UI.Chat.Services;
using NorveVia.Kis.UI.Chat.ViewModel;
using NorveVia.Kis.UI.Chat.ViewModel.Messages;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages;

public class LicenseActivationBaseMessageItem : MessageItem, IConfirmChatInterrupt
{
  public virtual bool ShouldConfirmExit => false;

  public virtual bool ShouldConfirmCancel => false;

  public virtual ChatConfirmationObject GetConfirmationObject()
  {
    return new ChatConfirmationObject(ConfirmationType.CancelActivation);
  }
  public virtual void Back()
  {
    Tracer.TraceInformation("Message doesn't handle back navigation");
  }

  public virtual bool OnWindowClose()
  {
    Tracer.TraceInformation("Message doesn't handle window close");
    return true;
  }

  public virtual ExitBehaviour OnExit(bool isOnWindowClose)
  {
    Tracer.TraceInformation("Message doesn't handle exit event");
    // Default is the result that subclasses replace, for example with Custom when they reject
    // their handler on exit.
    return ExitBehaviour.Default;
  }

  public virtual void OnContinueScenario()
  {
    Tracer.TraceInformation("Message doesn't handle continue scenario");
  }
}
