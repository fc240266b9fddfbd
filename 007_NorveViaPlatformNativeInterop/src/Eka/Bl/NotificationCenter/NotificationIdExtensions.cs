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

        /// <summary>
        /// The protection score states: available, enabled and completed.
        /// </summary>
        public static bool IsProtectionScoreNotification(this NotificationId notification)
        {
            return notification == NotificationId.ProtectionScoreAvailable
                || notification == NotificationId.ProtectionScoreEnabled
                || notification == NotificationId.ProtectionScoreCompleted;
        }

        /// <summary>
        /// The anti-virus bases states, BasesCorrupted to BasesLimitedGrace (the ids the bases
        /// notification factory builds).
        /// </summary>
        public static bool IsBasesNotification(this NotificationId notification)
        {
            return notification >= NotificationId.BasesCorrupted && notification <= NotificationId.BasesLimitedGrace;
        }

        /// <summary>
        /// The advices the dashboard tile may show: the recommendations (a reading: the tile lists the
        /// recommendation group, and no other list is given).
        /// </summary>
        public static bool IsNeedToShowOnDashboard(this NotificationId notification)
        {
            return NotificationsHelpers.IsRecommendationNotification(notification);
        }
    }
}
