namespace NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter
{
    public static class NotificationIdExtensions
    {
        /// <summary>
        /// The general notifications: the compromised account, phone and bank-card ids, single and
        /// multiple (the ids the general notification factory builds).
        /// </summary>
        public static bool IsNotificationNotification(this NotificationId notification)
        {
            switch (notification)
            {
                case NotificationId.CompromisedAccount:
                case NotificationId.MultipleCompromisedAccounts:
                case NotificationId.CompromisedPhone:
                case NotificationId.MultipleCompromisedPhones:
                case NotificationId.CompromisedBankCard:
                case NotificationId.MultipleCompromisedBankCards:
                    return true;
                default:
                    return false;
            }
        }
    }
}
