// Stand-in for Prism's navigation contracts (context, result, aware views): written from this project's callers; the real library is not served here.
using System;

namespace Prism.Regions
{
    /// <summary>
    /// A view or view model told when it is navigated to and from.
    /// </summary>
    public interface INavigationAware
    {
        /// <summary>
        /// Whether this existing instance should be shown for the request, instead of a new one.
        /// </summary>
        bool IsNavigationTarget(NavigationContext navigationContext);

        void OnNavigatedTo(NavigationContext navigationContext);

        void OnNavigatedFrom(NavigationContext navigationContext);
    }

    /// <summary>
    /// A navigation-aware view or view model that may refuse to be navigated away from.
    /// </summary>
    public interface IConfirmNavigationRequest : INavigationAware
    {
        /// <summary>
        /// Calls <paramref name="continuationCallback"/> with true to let the navigation go on,
        /// false to cancel it; it may be called later.
        /// </summary>
        void ConfirmNavigationRequest(NavigationContext navigationContext, Action<bool> continuationCallback);
    }

    /// <summary>
    /// A view or view model that says whether it stays in its region once deactivated.
    /// </summary>
    public interface IRegionMemberLifetime
    {
        bool KeepAlive { get; }
    }

    /// <summary>
    /// Something that navigates to a URI and reports the result.
    /// </summary>
    public interface INavigateAsync
    {
        void RequestNavigate(Uri target, Action<NavigationResult> navigationCallback);
    }

    /// <summary>
    /// One navigation request: its target URI, its parameters (the URI's query) and the service
    /// that carries it out.
    /// </summary>
    public class NavigationContext
    {
        public NavigationContext(IRegionNavigationService navigationService, Uri uri)
        {
            NavigationService = navigationService;
            Uri = uri;
            Parameters = uri != null ? new NavigationParameters(GetQuery(uri)) : new NavigationParameters();
        }

        public IRegionNavigationService NavigationService { get; private set; }

        public Uri Uri { get; private set; }

        public NavigationParameters Parameters { get; private set; }

        /// <summary>
        /// The URI without its query: the name of the view that is asked for.
        /// </summary>
        internal static string GetContract(Uri uri)
        {
            var text = uri.OriginalString;
            var queryStart = text.IndexOf('?');
            return queryStart >= 0 ? text.Substring(0, queryStart) : text;
        }

        private static string GetQuery(Uri uri)
        {
            var text = uri.OriginalString;
            var queryStart = text.IndexOf('?');
            return queryStart >= 0 ? text.Substring(queryStart) : string.Empty;
        }
    }

    /// <summary>
    /// Outcome of a navigation request: true when done, false when refused, with Error set when
    /// it failed.
    /// </summary>
    public class NavigationResult
    {
        public NavigationResult(NavigationContext context, bool? result)
        {
            Context = context;
            Result = result;
        }

        public NavigationResult(NavigationContext context, Exception error)
        {
            Context = context;
            Error = error;
            Result = false;
        }

        public bool? Result { get; private set; }

        public Exception Error { get; private set; }

        public NavigationContext Context { get; private set; }
    }

    /// <summary>
    /// Arguments of the navigation service's Navigating and Navigated events.
    /// </summary>
    public class RegionNavigationEventArgs : EventArgs
    {
        public RegionNavigationEventArgs(NavigationContext navigationContext)
        {
            NavigationContext = navigationContext ?? throw new ArgumentNullException(nameof(navigationContext));
        }

        public NavigationContext NavigationContext { get; private set; }

        public Uri Uri => NavigationContext.Uri;
    }
}
