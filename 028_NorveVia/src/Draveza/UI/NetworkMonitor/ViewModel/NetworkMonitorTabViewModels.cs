/*
 * Groups the four network monitor page view models and creates each one through its factory only
 * on first use. Update passes the traffic statistics only to the activity and traffic pages, and
 * only once they exist. Enumerating the group creates all four pages.
 */
#nullable disable
using System;
using System.Collections;
using System.Collections.Generic;
using NorveVia.Kis.UI.NetworkMonitor.Service;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.NetworkMonitor.ViewModel
{
	public sealed class NetworkMonitorTabViewModels : IEnumerable<BaseViewModel>
	{
		/// <summary>
		/// Each page's view model is built on the first read of its property or on the first
		/// enumeration, and is then reused.
		/// </summary>
		private readonly Lazy<NetworkActivityViewModel> _lazyNetworkActivityViewModel;
		private readonly Lazy<NetworkActivityOpenPortsViewModel> _lazyNetworkActivityOpenPortsViewModel;
		private readonly Lazy<NetworkTrafficViewModel> _lazyNetworkTrafficPageViewModel;
		private readonly Lazy<BlockedComputersPageViewModel> _lazyBlockedComputersPageViewModel;
		
		public NetworkMonitorTabViewModels(
			Func<NetworkActivityViewModel> networkActivityViewModelFactory, 
			Func<NetworkActivityOpenPortsViewModel> networkActivityOpenPortsViewModelFactory, 
			Func<NetworkTrafficViewModel> networkTrafficPageViewModelFactory,
			Func<BlockedComputersPageViewModel> blockedComputersPageViewModelFactory)
		{
			Guard.ArgumentIsNotNull(networkActivityViewModelFactory);
			Guard.ArgumentIsNotNull(networkActivityOpenPortsViewModelFactory);
			Guard.ArgumentIsNotNull(networkTrafficPageViewModelFactory);
			Guard.ArgumentIsNotNull(blockedComputersPageViewModelFactory);

			// Lazy built from a factory uses the default thread-safety mode, so each factory runs
			// at most once even under concurrent access.
			_lazyNetworkActivityViewModel = new Lazy<NetworkActivityViewModel>(networkActivityViewModelFactory);
			_lazyNetworkActivityOpenPortsViewModel = new Lazy<NetworkActivityOpenPortsViewModel>(networkActivityOpenPortsViewModelFactory);
			_lazyNetworkTrafficPageViewModel = new Lazy<NetworkTrafficViewModel>(networkTrafficPageViewModelFactory);
			_lazyBlockedComputersPageViewModel = new Lazy<BlockedComputersPageViewModel>(blockedComputersPageViewModelFactory);
		}

		public NetworkActivityViewModel NetworkActivityViewModel => _lazyNetworkActivityViewModel.Value;
		public NetworkActivityOpenPortsViewModel NetworkActivityOpenPortsViewModel => _lazyNetworkActivityOpenPortsViewModel.Value;
		public NetworkTrafficViewModel NetworkTrafficViewModel => _lazyNetworkTrafficPageViewModel.Value;
		public BlockedComputersPageViewModel BlockedComputersPageViewModel => _lazyBlockedComputersPageViewModel.Value;

		/// <summary>
		/// Обновить представление.
		/// </summary>
		/// <param name="trafficStatisticsProvider">Информация о трафике.</param>
		public void Update(TrafficStatisticsProvider trafficStatisticsProvider)
		{
			Guard.ArgumentIsNotNull(trafficStatisticsProvider);

			// IsValueCreated keeps an update from creating a page that nobody has opened; the
			// open-ports and blocked-computers pages get no statistics here.
			if (_lazyNetworkActivityViewModel.IsValueCreated)
			{
				NetworkActivityViewModel.Update(trafficStatisticsProvider);
			}

			if (_lazyNetworkTrafficPageViewModel.IsValueCreated)
			{
				NetworkTrafficViewModel.Update(trafficStatisticsProvider);
			}

		}

		public IEnumerator<BaseViewModel> GetEnumerator()
		{
			// Reading each property forces creation, so enumeration builds every page, always in
			// this order.
			var result = new List<BaseViewModel>
			{
				NetworkActivityViewModel,
				NetworkActivityOpenPortsViewModel,
				NetworkTrafficViewModel,
				BlockedComputersPageViewModel
			};

			return result.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			// The non-generic enumerator delegates to the generic one, so both give the same four
			// items.
			return GetEnumerator();
		}
	}
}
