#nullable enable
using System.Windows.Forms;
using NorveVia.UI.Core.Autotests;
using NorveVia.UI.Core.Services.Statistics;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.UI.Framework.IoC.Modularity.Attributes;
using NorveVia.UI.Framework.UiKit.Controls;
using NorveVia.UI.Framework.UiKit.Notifications;
using NorveVia.UI.Framework.UiKit.Statistics;
using MenuItem = NorveVia.UI.Framework.UiKit.Controls.MenuItem;

namespace NorveVia.UI.Core.Statistic
{
	/// <summary>
	/// Merges ui-kit level statistics with UI Add-on statistics.
	/// </summary>
	[RegisterType(LifetimeType.Singleton, typeof(IStatisticsSender))]
	public sealed class UiKitStatisticsSender : IStatisticsSender
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="UiKitStatisticsSender" /> class.
		/// </summary>
		/// <param name="uiEventController">Dependency.</param>
		/// <param name="viewNavigationEvents">Dependency.</param>
		public UiKitStatisticsSender(IUiEventController uiEventController, ViewNavigationEvents viewNavigationEvents)
		{
			// Both dependencies are checked before either field is set.
			Guard.ArgumentIsNotNull(uiEventController, null, nameof(uiEventController));
			Guard.ArgumentIsNotNull(viewNavigationEvents, null, nameof(viewNavigationEvents));

			_uiEventController = uiEventController;
			_viewNavigationEvents = viewNavigationEvents;
		}

		/// <summary>
		/// Sends a statistics event from ui-kit to UI Add-on.
		/// </summary>
		/// <param name="source">Event source.</param>
		public void SendMenuItemClicked(MenuItem source)
		{
			// Menu item clicks are the only ui-kit events here that are reported as click
			// statistics.
			_uiEventController.SendClickStatistic(source);
		}

		/// <summary>
		/// Sends a statistics event from ui-kit to UI Add-on.
		/// </summary>
		/// <param name="source">Event source.</param>
		public void SendNotificationViewShown(NotificationView source)
		{
			// Notification views and common dialogs are both reported as page navigations. They
			// count as views in the statistics, not as clicks.
			_viewNavigationEvents.NotifyNavigatedToView(source, ElementNavigationType.Page);
		}

		/// <summary>
		/// Sends a statistics event from ui-kit to UI Add-on.
		/// </summary>
		/// <param name="source">Event source.</param>
		public void SendDialogShown(CommonDialog source)
		{
			_viewNavigationEvents.NotifyNavigatedToView(source, ElementNavigationType.Page);
		}

		private readonly ViewNavigationEvents _viewNavigationEvents;
		private readonly IUiEventController _uiEventController;
	}
}
