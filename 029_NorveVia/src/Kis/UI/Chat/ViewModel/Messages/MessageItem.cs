using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Chat.ViewModel.Messages
{
    /// <summary>
    /// Base of every chat message: OnActivate and OnDeactivate are the hooks for the chat showing and
    /// leaving a message; BringChatWindowToTop asks the chat to raise its window for it.
    /// </summary>
    public abstract class MessageItem : BaseViewModel
    {
        public bool BringChatWindowToTop { get; set; }

        protected virtual void OnActivate()
        {
        }

        protected virtual void OnDeactivate()
        {
        }
    }
}
