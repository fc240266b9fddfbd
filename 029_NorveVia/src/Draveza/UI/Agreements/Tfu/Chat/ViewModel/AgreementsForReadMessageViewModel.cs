/*
 * Chat message item that pairs the view model of the agreements-to-read page with a Continue
 * command. The command is bound to the controller's Continue method, so one message both shows the
 * agreements and lets the user move the flow forward.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.Agreements.Tfu.Services;
using NorveVia.Kis.UI.Agreements.Tfu.Window.ViewModel;
using NorveVia.Kis.UI.Chat.ViewModel.Messages;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Agreements.Tfu.Chat.ViewModel;

public sealed class AgreementsForReadMessageViewModel : MessageItem
{
  public AgreementsForReadMessageViewModel(
    AgreementsForReadPageViewModel content,
    ITfuController                 tfuController)
  {
    Guard.ArgumentIsNotNull(content);
    Guard.ArgumentIsNotNull(tfuController);

    Content  = content;
    Continue = new DelegateCommand(tfuController.Continue);
  }

  public AgreementsForReadPageViewModel Content { get; }

  public ICommand Continue { get; }
}
