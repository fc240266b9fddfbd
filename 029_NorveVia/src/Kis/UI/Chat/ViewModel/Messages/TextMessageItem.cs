namespace NorveVia.Kis.UI.Chat.ViewModel.Messages
{
	/// <summary>
	/// Chat message showing one of the fixed chat texts.
	/// </summary>
	public sealed class TextMessageItem : MessageItem
	{
		public TextMessageItem(ChatTextMessages text)
		{
			Text = text;
		}

		public ChatTextMessages Text { get; }
	}
}
