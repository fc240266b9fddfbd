/*
 * Decides whether navigation to a main-window view is blocked and shows whatever blocks it. Views
 * register an activation action by type; while any is registered, only those types can be
 * navigated to. Otherwise a pending startup window blocks navigation when startup views are
 * checked, and the base class decides last. Both public checks run synchronously on the UI thread.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Windows;
using NorveVia.Kart.UI.StartActions;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.UI.Shell.Services.ViewNavigation;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.Kart.UI.Services.ViewNavigation
{
	public sealed class MainWindowNavigationBlockingView : MainWindowNavigationBlockingViewBase
	{
		#region Constructor

		public MainWindowNavigationBlockingView(
			Lazy<ShowProductWindowStartupAction> showProductWindowStartupActionProvider,
			NavigationLockerService navigationLockerService
		)
		{
			_showProductWindowStartupActionProvider = showProductWindowStartupActionProvider.EnsureArgumentIsNotNull(nameof(showProductWindowStartupActionProvider));
			_navigationLockerService = navigationLockerService.EnsureArgumentIsNotNull(nameof(navigationLockerService));
		}

		#endregion

		public override bool IsNavigationToViewBlocked<TView>(bool checkStartupViews)
		{
			// Waits on the locker service before the check is dispatched to the UI thread.
			_navigationLockerService.WaitForNavigationAllowed();
			return Executers.InUiSync(()
				=> CheckIfNavigationIsBlocked<TView>(checkStartupViews)
			);
		}

		public void RegisterNavigationBlockingView<TView>(Action activateBlockingView) where TView : FrameworkElement
		{
			var type = typeof(TView);
			// The indexer overwrites an earlier action for the same type, so each view type holds
			// at most one entry.
			_navigationBlockingView[type] = activateBlockingView;

			NavigationTrace.Tracer.TraceInformation($"NavigationBlockingView: registered blocking view {type.FullName}");
		}

		public void UnregisterNavigationBlockingView<TView>() where TView : FrameworkElement
		{
			var type = typeof(TView);
			// Removing a type that was never registered is a no-op.
			_navigationBlockingView.TryRemove(type, out _);

			NavigationTrace.Tracer.TraceInformation($"NavigationBlockingView: unregister blocking view {type.FullName}");
		}

		public override bool ShowNavigationBlockingView(bool checkStartupViews)
		{
			return Executers.InUiSync(()
				=> TryShowNavigationBlockingView(checkStartupViews)
			);
		}

		private bool CheckIfNavigationIsBlocked<TView>(bool checkStartupViews) where TView : FrameworkElement
		{
			// Registered views override every other rule: with view A registered, navigation to A
			// returns false (allowed) and to B returns true (blocked).
			if (_navigationBlockingView.Any())
			{
				NavigationTrace.Tracer.TraceInformation($"NavigationBlockingView: trying navigate to {typeof(TView).FullName}, has blocking view {String.Join("; ",_navigationBlockingView.Keys.Select(t=>t.FullName))}");
				return !_navigationBlockingView.ContainsKey(typeof(TView));
			}

			// The startup action is created lazily on first access here.
			if (_showProductWindowStartupActionProvider.Value.NeedCheckStartup && checkStartupViews)
			{
				NavigationTrace.Tracer.TraceInformation($"NavigationBlockingView: navigation to {typeof(TView).FullName} is blocked");
				return true;
			}

			return base.IsNavigationToViewBlocked<TView>(checkStartupViews);
		}

		private bool TryShowNavigationBlockingView(bool checkStartupViews)
		{
			if (_navigationBlockingView.Any())
			{
				// Only one action runs; dictionary enumeration order is unspecified, so with
				// several registered views which one is shown is not fixed.
				_navigationBlockingView.FirstOrDefault().Value?.Invoke();
				return true;
			}

			if (checkStartupViews)
			{
				var showStartupWindow = _showProductWindowStartupActionProvider.Value.NeedCheckStartup;
				NavigationTrace.Tracer.TraceInformation($"NavigationBlockingView: need to check startup view: {showStartupWindow}");
				// ShowStartupWindow is called only when a startup check is pending; its out value
				// is discarded.
				return showStartupWindow && _showProductWindowStartupActionProvider.Value.ShowStartupWindow(out _);
			}

			NavigationTrace.Tracer.TraceInformation("No need to check startup views");
			return false;
		}
		/// <summary>
		/// Concurrent because registration can happen off the UI thread while the checks read it on
		/// the UI thread.
		/// </summary>
		private readonly ConcurrentDictionary<Type, Action> _navigationBlockingView = new ConcurrentDictionary<Type, Action>();

		private readonly Lazy<ShowProductWindowStartupAction> _showProductWindowStartupActionProvider;
		private readonly NavigationLockerService _navigationLockerService;
	}
}
