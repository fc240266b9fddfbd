/*
 * Scrolls this control's notification list to a requested group. A request made before the control
 * is loaded is kept in _scrollToGroup, and the Loaded handler replays it. Once loaded, the group
 * must belong to the category selected in NotificationCenterListBox. The first ScrollViewer and
 * ItemsControl under NotificationCenterContent are then searched for the group's item, which is
 * either expanded or scrolled into view.
 */
using System.Windows;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Kis.UI.NotificationCenter.ViewModel;
using NorveVia.Kis.UI.NotificationCenter.ViewModel.Category;
using NorveVia.Kis.UI.Services.NotificationCenter;
using NorveVia.UI.Framework.Threading.Executing;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Linq;
using NorveVia.UI.Framework.UiKit.Extensions;

namespace NorveVia.Kis.UI.NotificationCenter.View
{
	public partial class NotificationCenter : System.Windows.Controls.UserControl, IScrollableToGroup
	{
		public NotificationCenter()
		{
			InitializeComponent();
			Loaded += (object sender, RoutedEventArgs e) =>
			{
				// A request exists here only if ScrollToGroup ran before loading. Clearing it
				// stops a later Loaded event from scrolling again.
				if(_scrollToGroup.HasValue)
				{
					ScrollToGroup(_scrollToGroup.Value);
					_scrollToGroup = null;
				}
			};
		}

		public bool ScrollToGroup(GroupId groupId)
		{
			if(!IsLoaded)//чтобы всё зарендерилось
			{
				_scrollToGroup = groupId;
				// Returns false even though the request is kept for the Loaded handler to replay.
				return false;
			}

			if(!IsGroupForCurrentView(groupId))
			{
				return false;
			}

			if(groupId == GroupId.OptionalAction)
			{
				// For OptionalAction, any hidden notifications of the selected recommendation
				// category are shown before the item search.
				var hiddenNotification = (NotificationCenterListBox.SelectedItem as RecommendationNotificationsCategoryViewModel)?.HiddenNotification;
				if(hiddenNotification != null)
				{//опасно трогать 0 уровень и содержимое командой. показываем всё что есть
					Executers.InUiSync(() => hiddenNotification.ShowHiddenNotificationsCommand.Execute(null));
				}
			}

			var scrollViewer = NotificationCenterContent.FindVisualChildren<ScrollViewer>().FirstOrDefault();
			if(scrollViewer == null)
			{
				return false;
			}

			var itemsControl = scrollViewer.FindVisualChildren<ItemsControl>().FirstOrDefault();
			if (itemsControl == null)
			{
				return false;
			}

			var itemToScroll = itemsControl.Items.OfType<GroupNotificationViewModel>().FirstOrDefault(t => t.Group == groupId);
			if(itemToScroll == null)
			{
				return false;
			}

			// An expandable group that reports IsExpandGroup does its own expansion and receives
			// this control. The scroll below is skipped and true is returned.
			if(itemToScroll is IExpandableGroup group && group.IsExpandGroup())
			{
				group.ExpandGroup(this);
				return true;
			}

			var itemControl = itemsControl.ItemContainerGenerator.ContainerFromItem(itemToScroll) as FrameworkElement;
			if(itemControl == null)
			{
				return false;
			}

			// scroll to the end of the list immediately for avoiding animation
			scrollViewer.ScrollToEnd();
			// After the jump to the end, BringIntoView moves back only as far as needed to show
			// the item's container.
			itemControl.BringIntoView();
			return true;
		}

		private bool IsGroupForCurrentView(GroupId groupId)
		{
			if(NotificationCenterListBox.SelectedItem is BaseNotificationsCategoryViewModel categoryModel)
			{
				return categoryModel.IsInCategory(new NotificationGroup { GroupId = groupId });
			}
			return false;
		}

		private GroupId? _scrollToGroup;
	}
}
