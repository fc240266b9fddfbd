/*
 * Chat message item that carries an accept-only agreement page view model, taken from the window
 * view model namespace, as its content.
 */
using NorveVia.Kis.UI.Agreements.Tfu.Window.ViewModel;
using NorveVia.Kis.UI.Chat.ViewModel.Messages;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Agreements.Tfu.Chat.ViewModel;

public sealed class AgreementForAcceptOnlyMessageViewModel : MessageItem
{
	public AgreementForAcceptOnlyMessageViewModel(AgreementForAcceptOnlyPageViewModel content)
	{
		// Content is get-only and assigned once here, so after this guard it stays fixed for the
		// item's lifetime.
		Guard.ArgumentIsNotNull(content);

		Content = content;
	}

	public AgreementForAcceptOnlyPageViewModel Content { get; }
}
