using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.UI.Core.Autotests;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Navigation;

namespace NorveVia.Ksde.UI.Visuals
{
    /// <summary>
    /// Window that hosts the region of the given name in its "PlaceHolder" content control, with a
    /// navigation controller for that region whose root view is of the given type. The root view
    /// is navigated to when the window is shown with an empty region.
    /// </summary>
    public abstract class WindowWithRegion : Window, INotifyPropertyChanged
    {
        private const string RegionHostName = "PlaceHolder";

        private readonly string _regionName;
        private readonly Type _rootViewType;
        private readonly NavigationControllers _controllers;
        private readonly Regions _regions;
        private readonly ViewNavigationEvents _viewNavigationEvents;

        protected WindowWithRegion(
            string regionName,
            Type rootViewType,
            NavigationControllers controllers,
            Regions regions,
            ViewNavigationEvents viewNavigationEvents)
        {
            Guard.ArgumentIsNotNullOrEmpty(regionName, nameof(regionName));
            Guard.ArgumentIsNotNull(rootViewType, nameof(rootViewType));
            Guard.ArgumentIsNotNull(controllers, nameof(controllers));
            Guard.ArgumentIsNotNull(regions, nameof(regions));
            Guard.ArgumentIsNotNull(viewNavigationEvents, nameof(viewNavigationEvents));

            _regionName = regionName;
            _rootViewType = rootViewType;
            _controllers = controllers;
            _regions = regions;
            _viewNavigationEvents = viewNavigationEvents;

            Closing += OnClosing;
            Closed += (sender, args) => _controllers.DeleteController(_regionName);
            IsVisibleChanged += OnIsVisibleChanged;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// True when closing the window only hides it.
        /// </summary>
        protected virtual bool ShouldHideOnClose => false;

        /// <summary>
        /// Navigates the region to its root view.
        /// </summary>
        protected virtual RegionView NavigateToRootView(Region region)
        {
            return region.Navigate(_rootViewType.FullName);
        }

        protected virtual void OnClosing(object sender, CancelEventArgs args)
        {
            if (ShouldHideOnClose)
            {
                args.Cancel = true;
                Hide();
            }
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The named host exists once the XAML is loaded, so the region and its controller are
        /// made here, before the window is first shown.
        /// </summary>
        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);

            var host = FindName(RegionHostName) as ContentControl;
            Guard.ArgumentIsNotNull(host, RegionHostName);
            if (_regions.FindRegion(_regionName) == null)
            {
                _regions.CreateRegion(_regionName, host);
            }
            _controllers.CreateController(_regionName, this, _rootViewType);
        }

        private void OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (!(bool)e.NewValue)
            {
                return;
            }

            var region = _regions.FindRegion(_regionName);
            if (region == null || region.ActiveView != null)
            {
                return;
            }

            var view = NavigateToRootView(region);
            if (view != null)
            {
                _viewNavigationEvents.NotifyNavigatedToViewWithViewModel(view.View, view.ViewModel);
            }
        }
    }
}
