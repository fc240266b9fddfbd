/*
 * Decides whether two notification groups are the same by comparing group id, severity and their
 * notifications in order. Each pair of notifications is compared through the nested comparer on
 * id, severity and the allowed-actions sequence. Identical notifications listed in a different
 * order therefore make the groups unequal.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using NorveVia.Kis.UI.Services.NotificationCenter;
using NorveVia.Platform.NativeInterop.Eka.Bl.ErrorSeverity;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.UI.Framework.Guards;
#nullable enable
namespace NorveVia.Kis.UI.NotificationCenter.ViewModel;

[SuppressMessage(category: "Simplification", "CSLOL006 : Add instance modifiers", Justification = "Nullable context")]
class GroupComparer : IEqualityComparer<NorveVia.Kis.UI.Services.NotificationCenter.NotificationGroup>
{
    #region  public	methods
    public bool Equals(NotificationGroup first, NotificationGroup second)
    {
        // The cheap id and severity checks come first, so the notification sequences are walked
        // only when both match.
        return first.GroupId == second.GroupId && first.Severity == second.Severity &&
            first.Notifications.SequenceEqual(second.Notifications, new NotificationComparer());
    }
 
    public int GetHashCode(NotificationGroup group)
    {
        return group.GetHashCode();
    }

    #endregion
    
    #region Nested type: NotificationComparer

    internal class NotificationComparer : IEqualityComparer<NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.Notification>
    {
        #region  public	methods
        /// <summary>
        /// AllowedActions are compared element by element with default equality, so [A, B] and [B,
        /// A] count as different.
        /// </summary>
        public bool Equals(Notification first, Notification second)
        {
            return first.NotificationId == second.NotificationId && first.Severity == second.Severity &&
                first.AllowedActions.SequenceEqual(second.AllowedActions);
        }

        public int GetHashCode(Notification notification)
        {
            return notification.GetHashCode();
        }

        #endregion
    }

    #endregion

}
