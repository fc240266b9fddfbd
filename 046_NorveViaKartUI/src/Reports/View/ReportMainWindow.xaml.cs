/*
 * Keeps a shared registry of visible windows in step with whether the report window is shown, and
 * binds the UI event controller to the window each time it appears. During preload the visibility
 * handler is detached, so showing the window then registers nothing. FinishPreload reattaches the
 * handler and turns on window location storing, which the constructor leaves off.
 */
using System;
using System.Windows;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Core.Performance;
using NorveVia.UI.Core.Services.Statistics;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Controls.Behaviors;
using Prism.Regions;

namespace NorveVia.Kart.UI.Reports.View
{
    [Preload("ReportWindowRegion")]
    public sealed partial class ReportMainWindow : IPreloadEventsHandler
    {
        /// <summary>
        /// Both services are Lazy, so neither is resolved until the first time the window becomes
        /// visible.
        /// </summary>
        private readonly Lazy<VisibleWindows> _visibleWindows;
        private readonly Lazy<IUiEventController> _uiEventController;

        public ReportMainWindow(
            IRegionManager regionManager,
            Lazy<VisibleWindows> visibleWindows,
            Lazy<IUiEventController> uiEventController)
        {
            _visibleWindows = Guard.EnsureArgumentIsNotNull(visibleWindows, nameof(visibleWindows));
            _uiEventController = Guard.EnsureArgumentIsNotNull(uiEventController, nameof(uiEventController));

            // The window gets its own scoped region manager derived from the injected one, so
            // regions named inside this window are registered apart from the parent's.
            RegionManager.SetRegionManager(this, Guard.EnsureArgumentIsNotNull(regionManager, nameof(regionManager)).CreateRegionManager());
            // Location storing stays off until FinishPreload enables it.
            WindowLocationStoreBehavior.SetIsEnabled(this, false);

            InitializeComponent();

            IsVisibleChanged += WindowVisibleChanged;
        }

        void IPreloadEventsHandler.StartPreload()
        {
            // Detached so visibility changes made while preloading do not register the window or
            // bind events.
            IsVisibleChanged -= WindowVisibleChanged;
        }

        void IPreloadEventsHandler.FinishPreload()
        {
            WindowLocationStoreBehavior.SetIsEnabled(this, true);
            // After preload the handler is attached again, so only later real show and hide
            // transitions are tracked.
            IsVisibleChanged += WindowVisibleChanged;
        }

        private void WindowVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var oldValue = (bool)e.OldValue;
            var newValue = (bool)e.NewValue;

            // Only real false-to-true and true-to-false transitions act. Each show registers the
            // window and binds the event controller again, and each hide unregisters it.
            if (!oldValue && newValue)
            {
                _visibleWindows.Value.RegisterWindow<ReportMainWindow>(this, VisibleWindowType.Core);
                _uiEventController.Value.BindToWindow(this);
            }
            else if (oldValue && !newValue)
            {                
                _visibleWindows.Value.UnregisterWindow<ReportMainWindow>();
            }
        }
    }
}
