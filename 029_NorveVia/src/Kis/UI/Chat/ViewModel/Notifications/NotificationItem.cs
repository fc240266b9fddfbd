using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Chat.ViewModel.Notifications
{
    /// <summary>
    /// Base of every chat notification: NotificationType picks its look, CanDelete tells whether the
    /// user may remove it now, and OnDelete lets it detach from what it watches when the chat drops it.
    /// </summary>
    public abstract class NotificationItem : BaseViewModel
    {
        private bool _canDelete = true;

        public bool CanDelete
        {
            get => _canDelete;
            protected set => SetProperty(ref _canDelete, value);
        }

        public virtual NotificationType NotificationType => NotificationType.Normal;

        protected internal virtual void OnDelete()
        {
        }
    }
}
