/*
 * Wraps a product feature as a dashboard tile. The tile's visibility mirrors the feature's
 * IsVisible, and its command runs a navigation action supplied by the caller. Feature state is
 * followed only between Activate and Deactivate. Each state change copies the visibility and
 * raises change notifications for Feature and IsVisible.
 */
using System;
using System.Windows.Input;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Common;

namespace NorveVia.Kes.UI.Dashboard.ViewModel
{
    public class DashboardTileViewModel : BaseViewModel, IActivationAware
    {
        private readonly Action _tileNavigateAction;

        public DashboardTileViewModel(IProductFeature feature, Action navigateAction) : base("DashboardTiles")
        {
            Guard.ArgumentIsNotNull(feature, nameof(feature));
            Guard.ArgumentIsNotNull(navigateAction, nameof(navigateAction));

            Feature = feature;
            _tileNavigateAction = navigateAction;
            Command = new DelegateCommand(CommandExecute);
        }

        public ICommand Command { get; }

        public IProductFeature Feature { get; }

        public bool IsVisible { get; private set; }

        /// <summary>
        /// Subscribes first and then runs the handler once, so IsVisible matches the feature's
        /// current state even if StateChanged never fires.
        /// </summary>
        public virtual void Activate()
        {
            Feature.StateChanged += OnFeatureStateChanged;
            OnFeatureStateChanged(this, EventArgs.Empty);
        }

        public virtual void Deactivate()
        {
            Feature.StateChanged -= OnFeatureStateChanged;
        }

        protected virtual void CommandExecute()
        {
            _tileNavigateAction.Invoke();
        }

        /// <summary>
        /// Traces only when visibility actually flips, but raises both notifications on every call,
        /// so bindings reread Feature even when IsVisible stays the same.
        /// </summary>
        protected virtual void OnFeatureStateChanged(object sender, EventArgs e)
        {
            if (IsVisible != Feature.IsVisible)
            {
                Tracer.TraceInformation($"{nameof(DashboardTileViewModel)}.{nameof(IsVisible)} state changer from {IsVisible} to {Feature.IsVisible}");
            }

            IsVisible = Feature.IsVisible;
            RaisePropertyChanged(nameof(Feature));
            RaisePropertyChanged(nameof(IsVisible));
        }
    }
}
