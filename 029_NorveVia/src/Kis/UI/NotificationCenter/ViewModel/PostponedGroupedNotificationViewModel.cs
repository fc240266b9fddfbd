/*
 * Represents postponed notifications as an expandable group. When at least one notification is
 * postponed, Command runs the supplied action and then scrolls the given view to the postponed
 * group. ExpandGroup reuses that command, and IsExpandGroup reports whether there is anything to
 * expand.
 */
using System.Windows.Input;

using NorveVia.Kis.UI.NotificationCenter;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel
{
    public sealed class PostponedGroupedNotificationViewModel : GroupNotificationViewModel, IExpandableGroup
    {
        public ICommand Command { get; } = null;

        public PostponedGroupedNotificationViewModel(uint postponedNotificationCount, System.Action commandAction, ProductType productType, bool hasNotificationGroup)
            : base(GroupId.Postponed, NotificationSeverity.Info, productType)
        {
            PostponedNotificationCount = postponedNotificationCount;
            HasNotificationGroup = hasNotificationGroup;

            // With zero postponed notifications, Command stays null and commandAction is neither
            // checked nor used, so ExpandGroup then does nothing.
            if (postponedNotificationCount == 0)
            {
                return;
            }

            Guard.ArgumentIsNotNull(commandAction, null, nameof(commandAction));

            Command = new DelegateCommand<IScrollableToGroup>(scrollable =>
            {
                Guard.ArgumentIsNotNull(scrollable, "Command parameter cannot be null", nameof(scrollable));

                // The action runs before scrolling, so the view moves to the group only after the
                // action has taken effect.
                commandAction();

                scrollable.ScrollToGroup(GroupId.Postponed);
            });
        }

        public bool HasNotificationGroup { get; }

        public uint PostponedNotificationCount { get; }

        public bool IsExpandGroup()
        {
            return PostponedNotificationCount > 0;
        }

        public void ExpandGroup(IScrollableToGroup scrollable)
        {
            (Command as DelegateCommand<IScrollableToGroup>)?.Execute(scrollable);
        }
    }
}
