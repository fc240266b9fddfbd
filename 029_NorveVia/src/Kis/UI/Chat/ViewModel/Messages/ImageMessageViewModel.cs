namespace NorveVia.Kis.UI.Chat.ViewModel.Messages
{
	/// <summary>
	/// Chat message showing one of the fixed chat pictures; each derived message names its picture.
	/// </summary>
	public abstract class ImageMessageViewModel : MessageItem
	{
		public abstract MessageImage MessageImage { get; }
	}
}
