/*
 * Backs a page that lists the programs set to run at system start, lets the user switch each one
 * on or off, and re-sorts the list on request. Activation runs Load on a worker task. Load builds
 * one row per startup item, hands each row OnStartupChanged as its callback, publishes the sorted
 * list, and then requests each row's popularity in the background. Each toggle is applied on a
 * worker task under _locker and recorded in _applicationsUpdated, which navigating to the page
 * clears and navigating away summarizes. Deactivation sends a UI event when any row has changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Ksn;
using NorveVia.Platform.Details;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.NativeInterop.Eka.PerformanceTools;
using NorveVia.Platform.NativeInterop.Eka.PerformanceTools.Stat;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox;
using NorveVia.UI.Framework.Guards;
using NorveVia.Kis.UI.PerformanceTools.ViewModel.Common;

namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.SpeedUpComputerLaunch
{
	[UiEventStatistics(Identifier = "QuickStartup")]
	public sealed class SpeedUpComputerLaunchPageViewModel : NavigationAwareObject, IRegionMemberHistoryLifetime, IActivationAware
	{
		public SpeedUpComputerLaunchPageViewModel(IActionsExecuter executor,
												  ProductUrlProvider productUrlProvider,
												  IStartupApplicationsManager startupApplicationsManager,
												  IApplicationInfoProvider applicationInfoProvider,
												  IStartupApplicationInfoSource startupApplicationInfoSource,
												  ModuleKsnInfoProvider moduleKsnInfoProvider,
												  IUiEventSender uiEventSender,
												  UiEventFactory uiEventFactory)
		{
			Guard.ArgumentIsNotNull(productUrlProvider, nameof (productUrlProvider));
			Guard.ArgumentIsNotNull(startupApplicationsManager, nameof (startupApplicationsManager));
			Guard.ArgumentIsNotNull(applicationInfoProvider, nameof (applicationInfoProvider));
			Guard.ArgumentIsNotNull(moduleKsnInfoProvider, nameof (moduleKsnInfoProvider));
			Guard.ArgumentIsNotNull(startupApplicationInfoSource, nameof (startupApplicationInfoSource));
			Guard.ArgumentIsNotNull(uiEventSender, nameof (uiEventSender));
			Guard.ArgumentIsNotNull(uiEventFactory, nameof (uiEventFactory));

			Version osVersion = Environment.OSVersion.Version;

			_uiEventSender = uiEventSender;
			_uiEventFactory = uiEventFactory;
			_productUrlProvider = productUrlProvider;
			_startupApplicationsManager = startupApplicationsManager;
			_applicationInfoProvider = applicationInfoProvider;
			_moduleKsnInfoProvider = moduleKsnInfoProvider;
			_startupApplicationInfoSource = startupApplicationInfoSource;
			// IsLoading stays true until Load finishes. The empty list lets the derived properties
			// return 0 or false before loading instead of failing.
			IsLoading = true;
			// True from OS version 6.2 upward: 6.1 gives false, while 6.2 and 10.0 give true.
			HasStartupImpact = (osVersion.Major == 6 && osVersion.Minor >= 2) || osVersion.Major > 6;
			ApplicationList = new List<StartupApplicationViewModel>();

			Tracer.TraceInformation(".ctor");
			executor.MarkAsReadSpeedUpStartupAnnounce();
		}

		/// <summary>
		/// Counts rows whose IsStartup is currently false, whether or not the user switched them in
		/// this visit.
		/// </summary>
		public int ChangedApplicationCount => ApplicationList?.Count(a => !a.IsStartup) ?? 0;
		public bool IsLoading { get; private set; }
		public IList<StartupApplicationViewModel> ApplicationList { get; private set; }
		public bool IsAnyStartupChanged => ApplicationList?.Any(a => a.IsStartupChanged) ?? false;
		public bool IsAnyStartupTurnOff => ApplicationList?.Any(a => !a.IsStartup) ?? false;
		/// <summary>
		/// The changed row and the disabled row may be different rows; both conditions only need to
		/// hold somewhere in the list.
		/// </summary>
		public bool IsAnyStartupTurnOffAndHasChanges => IsAnyStartupChanged && IsAnyStartupTurnOff;
		public bool HasStartupImpact { get; }

		/// <summary>
		/// Unknown column names return false and leave the list and its notifications untouched.
		/// Known ones replace ApplicationList with a new sorted array, break ties with the other
		/// two columns, and notify. For example, descending IsStartup puts enabled rows first, then
		/// higher impact, then names A to Z.
		/// </summary>
		public ChangeOrder ChangeOrder => (direction, orderByProperty) =>
		{
			switch (orderByProperty)
			{
				case nameof(StartupApplicationViewModel.ImpactValue):
					// The descending sort uses the raw impact. The ascending sort uses the
					// remapped key, so unrated rows go last in both directions.
					ApplicationList = direction == ListSortDirection.Descending ? 
						ApplicationList.OrderByDescending(x => x.ImpactValue).ThenByDescending(x => x.IsStartup).ThenBy(x => x.ApplicationName).ToArray() :
						ApplicationList.OrderBy(GetAscendingImpactSortKey).ThenByDescending(x => x.IsStartup).ThenBy(x => x.ApplicationName).ToArray();
					break;

				case nameof(StartupApplicationViewModel.IsStartup):
					ApplicationList = direction == ListSortDirection.Descending ? 
						ApplicationList.OrderByDescending(x => x.IsStartup).ThenByDescending(x => x.ImpactValue).ThenBy(x => x.ApplicationName).ToArray() :
						ApplicationList.OrderBy(x => x.IsStartup).ThenByDescending(x => x.ImpactValue).ThenBy(x => x.ApplicationName).ToArray();
					break;

				// Rows with equal names are ordered by impact, highest first, then with disabled
				// rows before enabled ones.
				case nameof(StartupApplicationViewModel.ApplicationName):
					ApplicationList = direction == ListSortDirection.Descending ? 
						ApplicationList.OrderByDescending(x => x.ApplicationName).ThenByDescending(x => x.ImpactValue).ThenBy(x => x.IsStartup).ToArray() :
						ApplicationList.OrderBy(x => x.ApplicationName).ThenByDescending(x => x.ImpactValue).ThenBy(x => x.IsStartup).ToArray();
					break;
				default:
					return false;
			}

			RaisePropertyChanged(nameof(ApplicationList));

			return true;
		};

		/// <summary>
		/// In ascending order, None and NotMeasured are mapped to int.MaxValue so they sort after every
		/// rated item instead of first. The descending sort uses the raw value.
		/// </summary>
		private static StartupImpact GetAscendingImpactSortKey(StartupApplicationViewModel x)
		{
			// Enums compare by underlying value, so the cast to int.MaxValue ranks above every
			// rated member.
			return x.ImpactValue == StartupImpact.None || x.ImpactValue == StartupImpact.NotMeasured
				? (StartupImpact)int.MaxValue
				: x.ImpactValue;
		}

		protected override void OnNavigatedTo(Prism.Regions.NavigationContext navigationContext)
		{
			Tracer.TraceInformation(nameof (OnNavigatedTo));
			// Starts a fresh record so that leaving the page reports only the toggles made during
			// this visit.
			_applicationsUpdated.Clear();
		}

		protected override void OnNavigatedFrom(Prism.Regions.NavigationContext navigationContext)
		{
			Tracer.TraceInformation($"{nameof (OnNavigatedFrom)}: started");

			if (_applicationsUpdated.Count > 0)
			{
				// Copies the flags before clearing, so the background task counts a fixed snapshot
				// while new toggles refill the map.
				var updateFlags = _applicationsUpdated.Values.ToArray();
				_applicationsUpdated.Clear();

				Task.Factory.StartNew(() =>
				{
					Tracer.TraceInformation("updateCounts: started");

					lock (_locker)
					{
						var enabledCount = 0;
						var disabledCount = 0;

						// Each flag is an item's net new state. For example, [true, false, false]
						// gives enabledCount 1 and disabledCount 2.
						foreach (var enabled in updateFlags)
						{
							if (enabled)
								enabledCount++;
							else
								disabledCount++;
						}

						// Packages the two counts as the result of a task tagged with this scan
						// type.
						var taskResult = new TaskResult { ScanType = "StartupApplicationsManager.UpdateStartupItems" };
						taskResult.SetResult(new StartupItemsUpdateData { EnabledCount = enabledCount, DisabledCount = disabledCount });
					}

					Tracer.TraceInformation("updateCounts: finished");
				});
			}

			Tracer.TraceInformation($"{nameof (OnNavigatedFrom)}: finished");
		}

		private void Load()
		{
			Tracer.TraceInformation($"{nameof(Load)}: started");

			// Each row is given OnStartupChanged, so switching it routes through the manager and
			// the toggle record.
			var items = _startupApplicationsManager.GetStartupItems(true).Select(item => new StartupApplicationViewModel(item, OnStartupChanged, _productUrlProvider, _startupApplicationInfoSource));

			// Rows without a name are dropped. The initial order shows enabled rows first, then
			// higher impact, then names alphabetically.
			var applicationList = items.Where(x => !string.IsNullOrEmpty(x.ApplicationName))
									  .OrderByDescending(x => x.IsStartup)
									  .ThenByDescending(x => x.ImpactValue)
									  .ThenBy(x => x.ApplicationName)
									  .ToArray();
			Tracer.TraceInformation($"{nameof (Load)}: loaded {applicationList.Length} items");

			// The list is set before IsLoading turns false, and both are then announced, so views
			// never see loading end with the old list.
			ApplicationList = applicationList;
			IsLoading = false;

			RaiseStartupChanged();
			RaisePropertyChanged(nameof (ApplicationList), nameof (IsLoading));

			// Popularity is looked up only after the list is shown, and each value arrives later
			// through the callback. Rows without a path are skipped with an error trace.
			foreach (var item in applicationList)
			{
				if (string.IsNullOrWhiteSpace(item.FullPath))
				{
					Tracer.TraceError($"Application '{item.ApplicationName}' has null in FullPath!");
					continue;
				}

				// Only sOk proceeds to the popularity request; every other code is traced and the
				// row keeps no popularity.
				var resultCode = _applicationInfoProvider.GetApplicationInfoByPath(item.FullPath, out var info);
				if (resultCode == ResultCode.sOk)
				{
					var moduleId = info.ExecModuleInfo.Id;

					_moduleKsnInfoProvider.GetKsnInfoAsync(moduleId, ksn =>
					{
						item.Popularity = ksn.WocInfo.UsersCount;
						Tracer.TraceInformation($"KSN: {nameof (ksn)}.{nameof (ksn.WocInfo)}.{nameof (ksn.WocInfo.UsersCount)}=${ksn.WocInfo.UsersCount}");
					});

					Tracer.TraceInformation($"{nameof (_applicationInfoProvider)}.GetKsnInfoAsync({nameof (moduleId)}='{moduleId}') returns $result");
				}
				else
				{
					Tracer.TraceInformation($"{nameof (_applicationInfoProvider)}.{nameof (_applicationInfoProvider.GetApplicationInfoByPath)}(path='{item.FullPath}') returns ${nameof (resultCode)}");
				}
			}

			Tracer.TraceInformation($"{nameof (Load)}: finished");
		}

		private void RaiseStartupChanged()
		{
			RaisePropertyChanged(nameof (ChangedApplicationCount), nameof (IsAnyStartupTurnOffAndHasChanges), nameof (IsAnyStartupTurnOff), nameof (IsAnyStartupChanged));
		}

		/// <summary>
		/// Runs the change on a worker task holding _locker, so toggles and the count summary never
		/// run at once. afterStartupChanged tells the row whether the change succeeded.
		/// </summary>
		private void OnStartupChanged(StartupItemDescriptor startupItemDescriptor, bool isStartup, Action<bool> afterStartupChanged)
		{
			Task.Factory.StartNew(() =>
			{
				lock (_locker)
				{
					try
					{
						// A second toggle of the same handle cancels the first. Off then on
						// removes the entry; off, on, off leaves it with false.
						if (!_applicationsUpdated.Remove(startupItemDescriptor.Handle))
							_applicationsUpdated.Add(startupItemDescriptor.Handle, isStartup);

						_startupApplicationsManager.SetStartupItemEnabled(startupItemDescriptor, isStartup);

						afterStartupChanged(true);

						// Derived properties are announced only after a successful change. On
						// failure the row just receives false.
						RaiseStartupChanged();
					}
					catch (Exception ex)
					{
						Tracer.TraceError(ex.ToString());
						afterStartupChanged(false);
					}
				}
			});
		}

		#region IActivationAware

		void IActivationAware.Activate()
		{
			Tracer.TraceInformation(nameof (IActivationAware.Activate));

			// Load runs off the calling thread. Until it finishes, IsLoading stays true and the
			// list stays empty.
			Task.Factory.StartNew(Load);
		}

		void IActivationAware.Deactivate()
		{
			Tracer.TraceInformation(nameof (IActivationAware.Deactivate));

			if (IsAnyStartupChanged)
			{
				// The event is a technical window-shown event carrying the IsAnyStartupChanged
				// flag. Its data is then tagged with the funnel scenario before sending.
				var @event = _uiEventFactory.CreateWindowShownEvent(this, EventAction.Shown, EventGroup.Technical, UiStatisticsFeature.QuickStartup, builder => builder.AppendFlag(nameof (IsAnyStartupChanged), true));
				var data = (ProductWindowShownData)@event.Data;
				data.Scenario = "funnel";
				_uiEventSender.Send(@event);
			}
		}

		#endregion

		#region IRegionMemberHistoryLifetime

		/// <summary>
		/// The page is not kept in navigation history.
		/// </summary>
		bool IRegionMemberHistoryLifetime.ShouldKeepInHistory => false;

		#endregion

		#region Fields

		/// <summary>
		/// Keyed by item handle. It holds only items with an unmatched toggle, mapped to the state
		/// that toggle set.
		/// </summary>
		private readonly Dictionary<IntPtr, bool> _applicationsUpdated = new Dictionary<IntPtr, bool>();
		private readonly IUiEventSender _uiEventSender;
		private readonly UiEventFactory _uiEventFactory;
		private readonly ProductUrlProvider _productUrlProvider;
		private readonly IStartupApplicationsManager _startupApplicationsManager;
		private readonly IApplicationInfoProvider _applicationInfoProvider;
		private readonly IStartupApplicationInfoSource _startupApplicationInfoSource;
		private readonly ModuleKsnInfoProvider _moduleKsnInfoProvider;
		/// <summary>
		/// Serializes the toggle tasks with the count summary task started on navigating away.
		/// </summary>
		private readonly object _locker = new object();

		#endregion
	}
}
