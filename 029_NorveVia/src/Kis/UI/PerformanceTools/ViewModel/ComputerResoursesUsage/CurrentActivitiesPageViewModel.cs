/*
 * Drives a performance-tools tile that shows how many applications and processes are running,
 * taking the counts from a HIPS statistics service. When HIPS is reported available at
 * construction, the view model fetches once right away and again on each tick of a one-second UI
 * timer, which is started on activation and stopped on deactivation. Each fetch runs UpdateData on
 * a task, which starts a further task to read the statistics; OnHipsStatisticsReceived then hands
 * the two counts to InUiAsync and raises change notifications. The tile's one command opens either
 * a purchase promo or the system monitor, chosen by the promo state.
 */
using NorveVia.Kis.UI.ApplicationControl.Service;
using NorveVia.Kis.UI.ApplicationControl.Service.ApplicationCenter;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Feature.Interfaces;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Shell.ViewModel;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Timers;
using System;
using System.Windows.Input;
using System.Windows.Threading;
using NorveVia.UI.Common.Statistic.UiEventStatistics;

namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.ComputerResoursesUsage
{
	[UiEventStatistics(Send = Send.Popup)]
	public sealed class CurrentActivitiesPageViewModel : TileViewModelBase, IRegionMemberHistoryLifetime, IActivationAware
	{
		public const FeatureId TileFeatureId = FeatureId.PerformanceTools;

		public const FeatureCardTileType TileType = FeatureCardTileType.PremiumTools;

		private readonly HipsAvailabilityChecker _hipsAvailabilityChecker;

		private readonly HipsStatisticsService _hipsStatisticsService;

		/// <summary>
		/// Built only when HIPS is available; every GetTask call goes through this factory, whose
		/// delegate runs UpdateData via Task.Factory.StartNew.
		/// </summary>
		private readonly SingletonTaskFactory _updateDataTask;

		/// <summary>
		/// Null when HIPS is unavailable, which is why ActivateCore and DeactivateCore use the
		/// null-conditional operator.
		/// </summary>
		private readonly ITimer _timer;

		bool IRegionMemberHistoryLifetime.ShouldKeepInHistory => false;

		/// <summary>
		/// Stays 0 until the first successful statistics read; a failed or canceled read leaves the
		/// last value in place.
		/// </summary>
		public uint RunningApplicationCount
		{
			get;
			private set;
		}

		public uint RunningProcessCount
		{
			get;
			private set;
		}

		public ICommand ShowActivitiesCommand
		{
			get;
			private set;
		}

		public CurrentActivitiesPageViewModel(HipsAvailabilityChecker hipsAvailabilityChecker, Func<HipsStatisticsService> hipsStatisticsServiceFactory, ViewNavigator viewNavigator, ITileVisibilityProviderFactory tileVisibilityProviderFactory, FeaturePromoModeSelector promoModeSelector, IProductFeaturesProvider featuresProvider, IFeatureAvailableTiersProvider featureAvailableTiersProvider, PurchaseScenarioHolder purchaseScenarioHolder, ProductUrlProvider urlProvider)
			: base(FeatureId.PerformanceTools, FeatureCardTileType.PremiumTools, "PerformanceTools", tileVisibilityProviderFactory, promoModeSelector, featuresProvider, featureAvailableTiersProvider, purchaseScenarioHolder, urlProvider)
		{
			Guard.ArgumentIsNotNull(hipsStatisticsServiceFactory, null, "hipsStatisticsServiceFactory");
			Guard.ArgumentIsNotNull(viewNavigator, null, "viewNavigator");
			_hipsAvailabilityChecker = Guard.EnsureArgumentIsNotNull(hipsAvailabilityChecker, null, "hipsAvailabilityChecker");
			// The statistics service, the update factory and the timer are created only on this
			// branch; with HIPS unavailable the counts stay 0 and nothing is ever polled.
			if (_hipsAvailabilityChecker.IsHipsAvailable)
			{
				_hipsStatisticsService = hipsStatisticsServiceFactory();
				_updateDataTask = new SingletonTaskFactory(() => global::System.Threading.Tasks.Task.Factory.StartNew(UpdateData));
				// Starts the first fetch at once so the counts do not have to wait for the first
				// timer tick.
				_updateDataTask.GetTask();
				_timer = TimerFactory.CreateOnUi(OnTimer, TimeSpan.FromSeconds(1.0));
			}
			// The promo state is read only once, here, so the command keeps this choice even if
			// IsInPromoState changes later.
			ShowActivitiesCommand = (base.IsInPromoState ? new DelegateCommand(delegate
			{
				viewNavigator.ShowExtendProtectionPromo(CreatePurchaseScenarioForPrimaryCommand());
			}) : new DelegateCommand(delegate
			{
				viewNavigator.ShowSystemMonitor();
			}));
			base.Feature.AddWeakHandled(OnFeatureChanged);
		}

		public override void ModifyCommandTechnicalId(CommandInfo command, TechnicalIdBuilder builder)
		{
			// Only ShowActivitiesCommand gets the IsInPromoState flag, so its technical id records
			// which of the two actions the command was built with.
			if (command.Command == ShowActivitiesCommand)
			{
				builder.AppendFlag("IsInPromoState", base.IsInPromoState);
			}
		}

		protected override string GetKbArticleId()
		{
			return base.UrlProvider.ResourceUsageLearnMoreLink();
		}

		protected override void ActivateCore()
		{
			base.ActivateCore();
			_timer?.Start();
		}

		protected override void DeactivateCore()
		{
			base.DeactivateCore();
			_timer?.Stop();
		}

		private void OnFeatureChanged(object sender, EventArgs e)
		{
			// Any change to the feature is reported as a possible change of IsBlocked, without
			// checking what actually changed.
			RaisePropertyChanged("IsBlocked");
		}

		private void OnTimer()
		{
			_updateDataTask.GetTask();
		}

		private void UpdateData()
		{
			// When statistics are unavailable the tick does nothing and the displayed counts stay
			// as they were.
			if (_hipsStatisticsService.IsHipsStatisticsAvailable)
			{
			    // The read runs on its own task, so an exception from GetHipsStatistics reaches
			    // the continuation as a faulted task rather than escaping UpdateData.
			    global::System.Threading.Tasks.Task.Factory.StartNew(() => _hipsStatisticsService.GetHipsStatistics()).ContinueWith(OnHipsStatisticsReceived);
			}
		}

	    private void OnHipsStatisticsReceived(global::System.Threading.Tasks.Task<HIPSStatistics> t)
	    {
	        if (t.IsFaulted || t.IsCanceled)
	        {
	            // Reading Exception observes the fault, which is traced; the counts keep their last
	            // values.
	            var error = t.Exception;
	            Tracer.TraceError($"Failed to get HIPS statistics: {error}");
	            return;
	        }
	        HIPSStatistics hipsStatistics = t.Result;
	        // Both counts are set before either notification is raised, so a handler of the first
	        // notification already sees both values from this read.
	        InUiAsync(delegate
	        {
	            RunningApplicationCount = hipsStatistics.ActiveAppCount;
	            RunningProcessCount = hipsStatistics.AllProcessCount;
	            RaisePropertyChanged("RunningApplicationCount");
	            RaisePropertyChanged("RunningProcessCount");
	        });
	    }
	}
}
