/*
 * Chat message item with a Continue command. Executing the command calls the given TFU
 * controller's Continue, which moves the agreements flow forward.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.Agreements.Tfu.Services;
using NorveVia.Kis.UI.Chat.ViewModel.Messages;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Agreements.Tfu.Chat.ViewModel;

public sealed class AgreementsChangedMessageViewModel : MessageItem
{
  public AgreementsChangedMessageViewModel(ITfuController tfuController)
  {
    Guard.ArgumentIsNotNull(tfuController);

    Continue = new DelegateCommand(tfuController.Continue);
  }

  public ICommand Continue { get; }
}
