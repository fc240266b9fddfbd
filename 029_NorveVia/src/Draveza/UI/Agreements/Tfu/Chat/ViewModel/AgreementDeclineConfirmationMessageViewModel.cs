/*
 * Wraps a decline-confirmation page view model as a chat message item, so the chat's message list
 * can show that page's content as one of its messages.
 */
using NorveVia.Kis.UI.Agreements.Tfu.Window.ViewModel;
using NorveVia.Kis.UI.Chat.ViewModel.Messages;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Agreements.Tfu.Chat.ViewModel;

public sealed class AgreementDeclineConfirmationMessageViewModel : MessageItem
{
  public AgreementDeclineConfirmationMessageViewModel(
    AgreementDeclineConfirmationPageViewModel content)
  {
    Guard.ArgumentIsNotNull(content);

    Content = content;
  }

  public AgreementDeclineConfirmationPageViewModel Content { get; }
}
