/*
 * Base for main-window navigation items. Each wraps a command that calls the subclass's Navigate,
 * gated by CanNavigate. IsActive reports whether the "MainWindow" region is showing a view of type
 * TView. The region is looked up lazily and cached. Activate subscribes to its active-view changes
 * and Deactivate removes that subscription.
 */
using NorveVia.Ksde.UI.Log;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Navigation;
using IActivationAware = NorveVia.UI.Common.IActivationAware;
using NorveVia.UI.Core.Navigation;

using System.Windows.Input;

using NorveVia.UI.Common;

namespace NorveVia.Ksde.UI.MainWindow.ViewModel.Navigation
{
    public abstract class MainWindowNavigationItem<TView> : BaseViewModel, IActivationAware, IMainWindowNavigationItem
        where TView : System.Windows.FrameworkElement
    {
        private Region _mainWindowRegion;
        private readonly Regions _regions;

        protected MainWindowNavigationItem(Regions regions, ViewLauncher viewLauncher)
            : base(TraceComponents.MainWindow)
        {
            Guard.ArgumentIsNotNull(regions, nameof(regions));
            Guard.ArgumentIsNotNull(viewLauncher, nameof(viewLauncher));

            _regions = regions;

            // The launcher is captured by the lambda rather than stored in a field, so subclasses
            // only receive it through Navigate.
            NavigationCommand = new DelegateCommand(() => Navigate(viewLauncher), CanNavigate);
        }

        public ICommand NavigationCommand { get; }

        public bool IsActive
        {
            get
            {
                var region = GetMainWindowRegion();
                // A region that cannot be found yet yields false instead of throwing.
                return region?.IsViewActive<TView>() == true;
            }
        }

        public virtual bool IsVisible => true;

        public virtual void Activate()
        {
            Guard.IsNotNull(GetMainWindowRegion(), "Failed to find main window region");

            GetMainWindowRegion().ActiveViewChanged += OnMainRegionActiveViewChanged;

            // Raised once at activation because the active view may have changed while no handler
            // was attached.
            RaisePropertyChanged(nameof(IsActive));
        }

        public virtual void Deactivate()
        {
            GetMainWindowRegion().ActiveViewChanged -= OnMainRegionActiveViewChanged;
        }

        protected virtual bool CanNavigate() => true;

        protected abstract void Navigate(ViewLauncher viewLauncher);

        /// <summary>
        /// The cast holds because the constructor always assigns a DelegateCommand to
        /// NavigationCommand.
        /// </summary>
        protected void RaiseCommandCanExecuteChanged()
        {
            Tracer.TraceInformation($"Raise command CanExecuteChanged for {GetType().Name}");

            ((DelegateCommand)NavigationCommand).RaiseCanExecuteChanged();
        }

        private void OnMainRegionActiveViewChanged(object sender, ViewChangedEventArgs e)
        {
            RaisePropertyChanged(nameof(IsActive));
        }

        /// <summary>
        /// The ??= operator stores only a non-null result, so a missing region is looked up again
        /// on every call until it is found.
        /// </summary>
        private Region GetMainWindowRegion() => _mainWindowRegion ??= _regions.FindRegion("MainWindow");
    }
}
