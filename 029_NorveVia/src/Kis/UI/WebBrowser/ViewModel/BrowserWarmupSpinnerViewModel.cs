using Prism.Regions;

using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Services.Ipm;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Core.Visuals.Warmup;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;

using System.Threading.Tasks;
using System.Windows.Input;
using System.Windows.Threading;

namespace NorveVia.Kis.UI.WebBrowser.ViewModel
{
    /// <summary>
    /// The view model of the spinner page that is displayed to the user while waiting for the Edge WebView to load.
    /// Shows rotating product logo and listens for a click. When clicked, navigates to the requested news item.
    /// </summary>
    public sealed class BrowserWarmupSpinnerViewModel : INavigationAware
    {
        /// <summary>
        /// Name of the parameter that carries the news item link url.
        /// </summary>
        public const string NewsItemParameter = "newsItem";

        /// <summary>
        /// Component tracer.
        /// </summary>
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("NewsController");

        /// <summary>
        /// Purchase scenario holder.
        /// </summary>
        private readonly PurchaseScenarioHolder _purchaseScenarioHolder;

        /// <summary>
        /// Retrieves navigation parameters.
        /// </summary>
        private readonly RegionContextParametersRetriever _parametersRetriever;

        /// <summary>
        /// News item that the command opens.
        /// </summary>
        private GenericNewsItem _newsItem;

        /// <summary>
        /// Initializes a new instance of the <see cref="BrowserWarmupSpinnerViewModel"/>
        /// </summary>
        /// <param name="ipmViewLauncher">Launches IPM views.</param>
        /// <param name="purchaseScenarioHolder">Purchase scenario holder.</param>
        /// <param name="ipmNewsProvider">Provides the latest ipm news.</param>
        /// <param name="parametersRetriever">Retrieves navigation parameters.</param>
        public BrowserWarmupSpinnerViewModel(
            IpmViewLauncher ipmViewLauncher,
            PurchaseScenarioHolder purchaseScenarioHolder,
            IpmNewsProvider ipmNewsProvider,
            RegionContextParametersRetriever parametersRetriever)
        {
            Guard.ArgumentIsNotNull(ipmViewLauncher, nameof(ipmViewLauncher));
            Guard.ArgumentIsNotNull(purchaseScenarioHolder, nameof(purchaseScenarioHolder));
            Guard.ArgumentIsNotNull(ipmNewsProvider, nameof(ipmNewsProvider));
            Guard.ArgumentIsNotNull(parametersRetriever, nameof(parametersRetriever));

            _purchaseScenarioHolder = purchaseScenarioHolder;
            _parametersRetriever = parametersRetriever;

            // When the navigation parameter is missing, the latest unread news item is used, or
            // else the latest one. A later navigation that carries the parameter replaces the item
            // in OnNavigatedTo.
            if (!parametersRetriever.TryExtractParameter(NewsItemParameter, out GenericNewsItem newsItem))
            {
                Tracer.TraceError($"BrowserWarmupSpinnerViewModel was unable to extract news parameter {NewsItemParameter}. Defaulting to first news.");
                newsItem = ipmNewsProvider.GetLatestUnreadOrLatestNewsItem();
            }

            _newsItem = newsItem;

            // The launcher is captured by the lambda; the item is read when the command runs.
            NavigateOnNewsItemCommand = new DelegateCommand(() => NavigateOnNewsItem(ipmViewLauncher, _newsItem));
        }

        /// <summary>
        /// Returns a command that shows the page in the browser.
        /// </summary>
        public ICommand NavigateOnNewsItemCommand { get; }

        /// <summary>
        /// Called when the view is navigated to.
        /// </summary>
        /// <param name="navigationContext">The navigation context.</param>
        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // The scenario loaded here is released in OnNavigatedFrom, so these two calls must
            // stay paired.
            _purchaseScenarioHolder
                .LoadScenario(navigationContext)
                .AddViewTag("NewsSpinnerPage");

            // IsNavigationTarget returns true, so this instance is reused and a later navigation
            // may carry a different item than the one read in the constructor.
            if (_parametersRetriever.TryExtractParameter(NewsItemParameter, out GenericNewsItem newsItem))
            {
                _newsItem = newsItem;
            }
        }

        /// <summary>
        /// Determines whether this instance handles the navigation request.
        /// </summary>
        /// <param name="navigationContext">The navigation context.</param>
        /// <returns>Always true.</returns>
        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Returning true lets Prism reuse an existing instance. The constructor then does not
            // run again, so OnNavigatedTo picks up the news item of this navigation.
            return true;
        }

        /// <summary>
        /// Called on the current view when an instance navigates away.
        /// </summary>
        /// <param name="navigationContext">The navigation context.</param>
        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
            _purchaseScenarioHolder.ReleaseScenario();
        }

        /// <summary>
        /// Performs news item click.
        /// </summary>
        /// <param name="ipmViewLauncher">Launches IPM views.</param>
        /// <param name="newsItem">News item to show.</param>
        private void NavigateOnNewsItem(IpmViewLauncher ipmViewLauncher, GenericNewsItem newsItem)
        {
            // Warmup runs on a pool task so the UI thread stays free while the spinner rotates.
            // The item is shown only after warmup completes. The scenario is read at that moment,
            // not at construction. A ContinueWith without options also runs when Warmup throws.
            Executers.InUiAsync(
                () => Task.Factory.StartNew(ProductBrowserWarmupService.Warmup)
                    .ContinueWith(_ => ipmViewLauncher.ShowNewsItem(newsItem, _purchaseScenarioHolder.CurrentScenario, false)), DispatcherPriority.Background);
        }
    }
}
