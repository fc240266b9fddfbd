/*
 * Wraps the view model of a single agreement-to-accept page as a chat message item, so the chat
 * can show that page.
 */
using NorveVia.Kis.UI.Agreements.Tfu.Window.ViewModel;
using NorveVia.Kis.UI.Chat.ViewModel.Messages;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Agreements.Tfu.Chat.ViewModel;

public sealed class AgreementForAcceptMessageViewModel : MessageItem
{
  public AgreementForAcceptMessageViewModel(AgreementForAcceptPageViewModel content)
  {
    Guard.ArgumentIsNotNull(content);

    Content = content;
  }

  public AgreementForAcceptPageViewModel Content { get; }
}
