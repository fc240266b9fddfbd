/*
 * A chat that its callers feed with messages and notifications. They push messages, which activate
 * the chat by default, add or remove notifications, show a wait state, and read IsBusy along with
 * the last significant message and the current system message.
 */
using NorveVia.Kis.UI.Chat.ViewModel.Messages;
using NorveVia.Kis.UI.Chat.ViewModel.Notifications;

namespace NorveVia.Kis.UI.Chat.Common;

public interface IChat
{
    bool HasMessages { get; }

    MessageItem LastSignificantMessage { get; }

    MessageItem CurrentSystemMessage { get; }

    bool IsBusy { get; set; }

    public void PushWaitState();

    public void PushMessage(MessageItem message, bool activate = true);

    public void PushNotification(NotificationItem notification);

    public void RemoveNotification(NotificationItem notification);

    public string RegisterHelpTopicAndReturnCurrent(string topic);

    public void BringToTopViaSwitchTopmost();
}
