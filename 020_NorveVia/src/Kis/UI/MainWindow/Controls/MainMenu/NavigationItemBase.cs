/*
 * Base view model for a main-menu item. It tracks enabled, visible and selected state, while
 * derived classes supply the actual navigation through the abstract Navigate overload. The public
 * Navigate sends a click statistics event when the factory produces one. It then either navigates
 * directly or first rewinds the inner main window region, depending on MenuPanelViewsController's
 * rules for the item's concrete type. Enabled state follows the navigation-blocking view: it is
 * computed at construction, recomputed on Activate, and updated on the UI thread whenever blocking
 * changes while the item is active.
 */
using System;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.UI.Shell.MainWindow.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Controls;
using NorveVia.UI.Platform.Services.ViewNavigation;
using Prism.Regions;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;

namespace NorveVia.Kis.UI.MainWindow.Controls.MainMenu
{
    /// <summary>
    /// Base class for menu item
    /// </summary>
    /// <remarks>
    /// Override this class and change <see cref="Navigate"/> for handling navigation on user action
    /// </remarks>
    public abstract class NavigationItemBase : BaseViewModel, INavigationItem, IActivationAware
    {
        /// <summary>
        /// Protected so derived items can navigate outside Navigate as well.
        /// </summary>
        protected readonly IShellMainWindowNavigationController _viewNavigator;
        private bool _isEnabled;
        private bool _isVisible;
        private bool _isSelected;
        private readonly MainWindowNavigationBlockingViewBase _mainWindowNavigationBlocking;
        private readonly IRegionManager _regionManager;

        /// <summary> Handles navigation on user action. You should call <see cref="IShellMainWindowNavigationController"/> for navigation </summary>
        protected abstract void Navigate(IShellMainWindowNavigationController viewNavigator);

        protected NavigationItemBase(MainWindowNavigationBlockingViewBase mainWindowNavigationBlocking, IShellMainWindowNavigationController viewNavigator,
                                     IRegionManager regionManager)
        {
            _mainWindowNavigationBlocking = mainWindowNavigationBlocking.EnsureArgumentIsNotNull();
            _viewNavigator = viewNavigator.EnsureArgumentIsNotNull();
            _regionManager = regionManager.EnsureArgumentIsNotNull();

            // Uses the private check rather than the virtual GetEnabliness, so no derived override
            // runs before the derived constructor; Activate applies the override later.
            _isEnabled = GetInternalEnabliness();

            IsVisible = true; //чтобы наши элементы меню были видны по умолчанию 
        }

        #region Implementation of INavigationItem

        /// <summary>
        /// Name of the concrete derived type, so each subclass reports its own item name.
        /// </summary>
        public string ItemName => GetType().Name;

        public bool IsEnabled
        {
            get => _isEnabled;
            set => this.SetProperty(ref _isEnabled, value);
        }

        /// <summary> Получает или задает значение, определяющее, отображается ли кнопка </summary>
        public bool IsVisible
        {
            get => _isVisible;
            set => this.SetProperty(ref _isVisible, value);
        }

        public bool IsSelected
        {
            get => _isSelected;
            set => this.SetProperty(ref _isSelected, value);
        }

        /// <summary> Performs navigation </summary>
        public void Navigate()
        {
            KisUiEventFactory kisUiEventFactory = ServiceLocator.GetService<KisUiEventFactory>();
            UiEvent statEvent = kisUiEventFactory.CreateNavigationItemClickEvent(this);
            // No statistics are sent when the factory returns null for this item.
            if (statEvent != null)
            {
                IUiEventSender statisticsSender = ServiceLocator.GetService<IUiEventSender>();
                statisticsSender.Send(statEvent);
            }
            Tracer.TraceInformation($"Begin navigate by '{this}'");
            MenuPanelViewsController service = ServiceLocator.GetService<MenuPanelViewsController>();
            // Types flagged by the controller as deprecating the rewind, or as opening an external
            // window, navigate immediately and leave the inner region's history alone. Every other
            // type rewinds InnerMainWindowRegion first and navigates in its callback.
            if(service.IsDeprecateRewindRegionBack(this.GetType()) || service.IsExternalWindowNavigation(this.GetType()))
            {
                Navigate(_viewNavigator);
            }
            else
            {
                _regionManager.Regions["InnerMainWindowRegion"].RewindRegionBackAndNavigate(() =>
                {
                    Navigate(_viewNavigator);
                });
            }
        }

        #endregion
        #region Implementation of IActivationAware

        public virtual void Activate()
        {
            // Between Activate and Deactivate, blocking changes update IsEnabled; the value is
            // also re-read here so that the current flag and any override apply as soon as the
            // item activates.
            _mainWindowNavigationBlocking.BlockAllNavigationsChanged += OnBlockAllNavigationsChanged;

            IsEnabled = GetEnabliness();
        }

        public virtual void Deactivate()
        {
            _mainWindowNavigationBlocking.BlockAllNavigationsChanged -= OnBlockAllNavigationsChanged;
        }

        #endregion

        /// <summary> Возвращает признак доступности элемента основного меню </summary>
        protected virtual bool GetEnabliness()
            => GetInternalEnabliness();

        protected void UpdateEnabliness()
        {
            // The recomputation runs through Executers.InUiSync, so the property change is raised
            // on the UI thread whatever thread calls this.
            Executers.InUiSync(() => IsEnabled = GetEnabliness());
        }

        private void OnBlockAllNavigationsChanged(object sender, EventArgs e) => UpdateEnabliness();

        /// <summary>
        /// True whenever the blocking view is not blocking all navigations.
        /// </summary>
        private bool GetInternalEnabliness()
            => !_mainWindowNavigationBlocking.BlockAllNavigations;
    }
}
