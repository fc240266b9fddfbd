/*
 * Dashboard tile that opens the speed-up-computer view unless a scan is already running. Its
 * enabled state is read from whether the SpeedUpComputer product feature is blocked, not from a
 * stored flag. It re-raises every property change of the injected SpeedUpComputerViewModel under
 * the same name.
 */
using JetBrains.Annotations;
using NorveVia.Kis.UI.PerformanceTools.ViewModel;
using NorveVia.Kis.UI.PerformanceTools.ViewModel.SpeedUpComputer;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Common.Services.Purchase;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.DataBinding;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Dashboard.ActionTiles.ViewModel
{
    [UiEventStatistics(Send = Send.Usage)]
    public sealed class PerformanceActionTileViewModel : ActionTileViewModel
    {
        private readonly ViewNavigator _viewNavigator;
        private readonly IProductFeature _productFeature;
        private readonly SpeedUpComputerViewModel _speedUpComputerViewModel;

        public PerformanceActionTileViewModel(ViewNavigator viewNavigator, IProductFeaturesProvider featuresProvider, SpeedUpComputerViewModel speedUpComputerViewModel)
        {
            Guard.ArgumentIsNotNull(viewNavigator);
            Guard.ArgumentIsNotNull(featuresProvider);
            Guard.ArgumentIsNotNull(speedUpComputerViewModel);

            _viewNavigator = viewNavigator;
            _productFeature = featuresProvider.GetFeatureById(FeatureId.SpeedUpComputer);
            _speedUpComputerViewModel = speedUpComputerViewModel;
            // Forwarding by name keeps IsScan in step for bindings, since it reads straight from
            // the inner view model and has no notification of its own.
            _speedUpComputerViewModel.PropertyChanged += (s, e) => RaisePropertyChanged(e.PropertyName);
        }

        /// <summary>
        /// The setter discards writes, so the value always reflects the feature's blocked state at
        /// the moment it is read.
        /// </summary>
        public override bool IsEnabled
        {
            get => !_productFeature.IsBlocked;
            set
            {
                //do nothing
            }
        }

        public bool IsScan => _speedUpComputerViewModel.IsScan;

        /// <summary>
        /// While a scan runs, a click only logs. Otherwise, whether or not a result is ready, it
        /// navigates to the same view with an empty purchase scenario, and only the trace message
        /// differs.
        /// </summary>
        protected override void PrimaryAction()
        {
            if (IsScan) Tracer.TraceInformation(@"Speedup computer scanning is already running.");
            else
            {
                if (_speedUpComputerViewModel.CanShowResult) Tracer.TraceInformation(@"Can show speedup computer scanning result.");
                else Tracer.TraceInformation(@"Start speedup computer scanning.");

                _viewNavigator.ShowSpeedUpComputer(EmptyPurchaseScenario.Instance);
            }
        }
    }
}
