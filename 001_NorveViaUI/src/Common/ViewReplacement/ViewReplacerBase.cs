using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Autotests;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Core.Wpf.ViewReplacement;
using Prism.Regions;

namespace NorveVia.UI.Common.ViewReplacement
{
    /// <summary>
    /// Base class for a view-replacer
    /// </summary>
    /// <typeparam name="T">Type of a replacable view</typeparam>
    public class ViewReplacerBase<T> : UserControl, IViewReplacer<T>, IViewReplacer, INavigationAware, IConfirmNavigationRequest, IActivationAware, IRegionMemberLifetime, IRegionMemberHistoryLifetime, IDisposable
        where T : FrameworkElement
    {
        /// <summary>
        /// Shared with other owners, so only its views are disposed, not the controller itself.
        /// </summary>
        private readonly IViewReplacementController _viewReplacementController;
        private readonly T _replaceableView;

        private readonly ViewNavigationEvents _viewNavigationEvents;

        private NavigationContext _navigationContext;

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="viewReplacementController">Controller that switches the replacable view to another view</param>
        /// <param name="replaceableViewFactory">A factory that creates the replaceable view, which can be replaced</param>
        /// <param name="viewNavigationEvents">The navigation events</param>
        protected ViewReplacerBase(IViewReplacementController viewReplacementController, Func<T> replaceableViewFactory, ViewNavigationEvents viewNavigationEvents)
        {
            Guard.ArgumentIsNotNull(viewReplacementController, null, nameof(viewReplacementController));
            Guard.ArgumentIsNotNull(replaceableViewFactory, null, nameof(replaceableViewFactory));

            _viewReplacementController = viewReplacementController;
            _viewNavigationEvents = viewNavigationEvents;
            // The replaceable view is created once, eagerly, while the replacement is created
            // lazily by the controller.
            _replaceableView = replaceableViewFactory();
            PropagateMainViewTitle();

            // The host is non-focusable so keyboard focus goes straight into the hosted view.
            Content = new ContentControl{
                Focusable = false
            };

            UpdateView();
            SubscribeToViewReplacementControllerEvents(viewReplacementController);
        }

        #region IDisposable

        /// <summary>
        /// Disposes the view
        /// </summary>
        public virtual void Dispose()
        {
            _replaceableView.DoActionWithElementAndContext((IDisposable view) => view.Dispose());
            // Checking IsValueCreated avoids constructing a replacement view only to dispose it.
            if (_viewReplacementController.ReplacementView.IsValueCreated)
            {
                _viewReplacementController.ReplacementView.Value.DoActionWithElementAndContext((IDisposable view) => view.Dispose());
            }
        }

        #endregion IDisposable

        #region IViewReplacer<T>

        /// <summary>
        /// Gets the current view
        /// Either the replacable view or the replacement
        /// </summary>
        public FrameworkElement GetCurrentView()
        {
            // Reading the replacement here creates it on first use.
            return _viewReplacementController.ShouldShowReplacement ? _viewReplacementController.ReplacementView.Value : _replaceableView;
        }

        /// <summary>
        /// Gets the replaceable view
        /// </summary>
        public FrameworkElement GetTargetView() => _replaceableView;

        /// <summary>
        /// Gets the replaceable view
        /// </summary>
        public T GetTypedTargetView() => _replaceableView;

        #endregion IViewReplacer<T>

        /// <summary>
        /// Gets the hosting view object
        /// </summary>
        protected ContentControl ContentControl => (ContentControl) Content;

        /// <summary>
        /// This method is called whenever the hosting view is updated.
        /// Note that 'previousView' and 'currentView' are not typed because they can be either of type T or an another type
        /// </summary>
        protected virtual void OnUpdateView(object previousView, object currentView) { }

        /// <summary>
        /// The region member has been made active within its region.
        /// </summary>
        public void Activate()
        {
            ContentControl.Content.DoActionWithElementAndContext((IActivationAware view) => view.Activate()); 
        }

        /// <summary>
        /// The region member has been made inactive within its region.
        /// </summary>
        public void Deactivate()
        {
            ContentControl.Content.DoActionWithElementAndContext((IActivationAware view) => view.Deactivate());
        }

        #region INavigationAware

        void INavigationAware.OnNavigatedTo(NavigationContext navigationContext)
        {
            _navigationContext = navigationContext;
            UpdateView();
            ContentControl.Content.DoActionWithElementAndContext((INavigationAware view) => view.OnNavigatedTo(navigationContext));
        }

        void INavigationAware.OnNavigatedFrom(NavigationContext navigationContext)
        {
            ContentControl.Content.DoActionWithElementAndContext((INavigationAware view) => view.OnNavigatedFrom(navigationContext));
            _navigationContext = null;
        }

        /// <summary>
        /// Returning true makes Prism reuse this instance for any navigation to its view.
        /// </summary>
        bool INavigationAware.IsNavigationTarget(NavigationContext navigationContext)
        {
            // Always allow recycling - it's up to the target view to ask users about the switching conditions
            return true;
        }

        #endregion INavigationAware

        #region IConfirmNavigationRequest

        void IConfirmNavigationRequest.ConfirmNavigationRequest(NavigationContext navigationContext, Action<bool> continuationCallback)
        {
            // A view without IConfirmNavigationRequest lets navigation continue immediately with
            // true.
            ContentControl.Content.DoActionWithElementOrContext((IConfirmNavigationRequest view) => view.ConfirmNavigationRequest(navigationContext, continuationCallback),
                                                                    () => continuationCallback(true));
        }

        #endregion IConfirmNavigationRequest

        private void SubscribeToViewReplacementControllerEvents(IViewReplacementController viewReplacementController)
        {
            // Wrapped weakly so the controller does not keep this view alive; the unsubscribe
            // lambda detaches it once the view is gone.
            viewReplacementController.ShouldShowReplacementChanged += WeakEventHandler.Wrap(OnShouldShowReplacementChanged, eh => viewReplacementController.ShouldShowReplacementChanged -= eh);
        }

        private void OnShouldShowReplacementChanged(object o, EventArgs e)
        {
            UpdateView();
        }

        /// <summary>
        /// Updates the hosting view
        /// </summary>
        private void UpdateView()
        {
            var previousView = ContentControl.Content;
            var currentView = GetCurrentView();

            // It's necessary since sometimes an additional call of OnNavigatedTo happens, with no previous deactivation
            if (ReferenceEquals(previousView, currentView))
            {
                return;
            }

            // The content is swapped before navigation callbacks so OnUpdateView and the new
            // view's OnNavigatedTo see it in place.
            ContentControl.Content = currentView;

            OnUpdateView(previousView, currentView);

            // UpdateView can be called before OnNavigatedTo so navigation methods shouldn't be called in this case
            if (_navigationContext == null)
            {
                return;
            }

            // The old view is deactivated before being navigated from, and the new one navigated
            // to before activation, mirroring Prism's order.
            if (previousView != null)
            {
                previousView.DoActionWithElementAndContext((IActivationAware view) => view.Deactivate());
                previousView.DoActionWithElementAndContext((INavigationAware view) => view.OnNavigatedFrom(_navigationContext));
            }

            if (currentView != null)
            {
                currentView.DoActionWithElementAndContext((INavigationAware view) => view.OnNavigatedTo(_navigationContext));
                currentView.DoActionWithElementAndContext((IActivationAware view) => view.Activate());
            }

            // Raised on every real swap after navigation, so listeners learn which view is
            // actually shown.
            _viewNavigationEvents.NotifyNavigatedToView(currentView, ElementNavigationType.Default);
        }

        private void PropagateMainViewTitle()
        {
            Guard.IsNotNull(_replaceableView, $"{nameof(_replaceableView)} must be not null.", nameof(_replaceableView));
            // One-way binding keeps the host's page title following the replaceable view even
            // while a replacement is displayed.
            var titleBinding = new Binding {
                Path = new PropertyPath(PageTitle.TitleProperty),
                Mode = BindingMode.OneWay,
                Source = _replaceableView,
            };

            BindingOperations.SetBinding(this, PageTitle.TitleProperty, titleBinding);
        }

        /// <summary>
        /// Gets a value indicating whether current instance should be kept alive.
        /// </summary>
        public bool KeepAlive => _replaceableView.ShouldKeepAlive();

        /// <summary>
        /// Gets a value indicating whether the current instance should be kept in the navigation history
        /// </summary>
        public bool ShouldKeepInHistory => _replaceableView.ShouldKeepInHistory();
    }
}
