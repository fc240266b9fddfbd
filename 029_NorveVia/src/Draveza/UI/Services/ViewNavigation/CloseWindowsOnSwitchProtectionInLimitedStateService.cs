/*
 * Reacts to protection level changes. The first time protection enters the limited state, and only
 * if the navigation option allows it, secondary windows are closed except for a fixed set. It then
 * navigates to the dashboard, unless the dashboard or one of several pages is already showing. A
 * flag remembers that the limited state was already handled, so repeated events while still
 * limited do nothing. The window work is queued to the UI thread.
 */
using System;
using System.Linq;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.Kis.UI.AboutWindow.View;
using NorveVia.Kis.UI.Chat.View;
using NorveVia.Kis.UI.Dashboard.View;
using NorveVia.Kis.UI.Ipm.IpmEndOfLicense.View;
using NorveVia.Kis.UI.Ipm.IpmMessageBox.View;
using NorveVia.Kis.UI.Ipm.IpmNews.View;
using NorveVia.Kis.UI.News.View;
using NorveVia.Kis.UI.Ipm.SilentUpdate.View;
using NorveVia.Kis.UI.Licensing.View;
using NorveVia.Kis.UI.Support.View;

namespace NorveVia.Kis.UI.Services.ViewNavigation
{
	/// <summary>
	/// Closes all sub windows and navigates to dashboard on switch protection in the limited state.
	/// </summary>
	public sealed class CloseWindowsOnSwitchProtectionInLimitedStateService
	{
		private readonly IProtectionLevelProvider _protectionLevelProvider;
		/// <summary>
		/// True while the current limited state has been handled, and reset when protection leaves
		/// it, so only a transition into the limited state starts the window work.
		/// </summary>
		private bool _isAlreadySwitchToLimitedState;
		private readonly VisibleViewsController _visibleViewsController;
		private readonly ViewNavigator _viewNavigator;
		private readonly INavigationOptionsProvider _navigationOptionsProvider;

		public CloseWindowsOnSwitchProtectionInLimitedStateService(IProtectionLevelProvider protectionLevelProvider, ViewNavigator viewNavigator, VisibleViewsController visibleViewsController, INavigationOptionsProvider navigationOptionsProvider)
		{
			Guard.ArgumentIsNotNull(protectionLevelProvider, nameof(protectionLevelProvider));
			Guard.ArgumentIsNotNull(viewNavigator, nameof(viewNavigator));
			Guard.ArgumentIsNotNull(visibleViewsController, nameof(visibleViewsController));

			_protectionLevelProvider = protectionLevelProvider;
			_visibleViewsController = visibleViewsController;
			_viewNavigator = viewNavigator;
			_navigationOptionsProvider = navigationOptionsProvider.EnsureArgumentIsNotNull(nameof(navigationOptionsProvider));

			// Remember if already switched, because of possible startup in limited state.
			_isAlreadySwitchToLimitedState = _protectionLevelProvider.IsInLimitedState;

			// Sender and event arguments are ignored, and the handler re-reads IsInLimitedState
			// from the provider.
			_protectionLevelProvider.ProtectionLevelChanged += (s, e) => OnProtectionLevelChanged();
		}

		private void OnProtectionLevelChanged()
		{
			if (!_protectionLevelProvider.IsInLimitedState)
			{
				_isAlreadySwitchToLimitedState = false;
				return;
			}

			// We should close sub windows and show dashboard on switch protection to the limited state.
			if (_isAlreadySwitchToLimitedState)
			{
				return;
			}

			// The flag is set before the option check, so a transition made while the option is
			// off is still used up, and later events in the same limited state stay ignored.
			_isAlreadySwitchToLimitedState = true;

			if (!_navigationOptionsProvider.CloseWindowsOnSwitchProtectionInLimitedState)
			{
				return;
			}

			// Closing and navigation are queued to the UI thread, so this handler does not wait
			// for them.
			Executers.InUiAsync(ShowDashboardAndCloseSubWindowsIfNecessary);
		}

		private void ShowDashboardAndCloseSubWindowsIfNecessary()
		{
			// There is no main and secondary and dialog window opened, ignore.
			var hasMainOrSecondaryOrDialogWindows = _visibleViewsController.VisibleWindows.Any(window => window.Type != VisibleWindowType.Child && window.Type != VisibleWindowType.Dialog);
			// Continues only if at least one visible window has a type other than Child or Dialog.
			if (!hasMainOrSecondaryOrDialogWindows)
			{
				return;
			}

			// Windows of these types stay open while the other secondary windows are closed.
			var excludeWindows = new[]
			{
				typeof(IpmEndOfLicensePage),
				typeof(IpmMessageBox),
				typeof(SilentUpdateCleanupWarning),
				typeof(AboutWindowView),
				typeof(SupportWindow),
				typeof(FeedbackWindow)
			};
			NavigationTrace.Tracer.TraceInformation("Close all secondary windows on switching protection in limited state");
			_visibleViewsController.CloseAllSecondaryWindows(excludeWindows);
			// If the dashboard is still visible after closing windows, no navigation is needed.
			if (_visibleViewsController.IsViewVisible<BBDashboardView>())
			{
				return;
			}

			var viewsToSkip = new[]
			{
				typeof(NewsListPage),
				typeof(NewsArticlePage),
				typeof(AccountPage),
				typeof(ChatPage)
			};
			// All is true only when TryFindActiveView returns null for every type name; for
			// example, an active ChatPage makes it false and navigation is skipped.
			if (!viewsToSkip.All(t => _visibleViewsController.TryFindActiveView(t.FullName) == null))
			{
				return;
			}

			_viewNavigator.ShowDashboard();
		}
	}
}
