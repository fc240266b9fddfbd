namespace NorveVia.UI.Core.Visuals.Controls.PopupWindow
{
    using NorveVia.UI.Core.Navigation;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.UiKit.Windows;
    using System;
    using System.Windows;

    /// <summary>
    /// Base popup window class with support of margins and ballooned stacking.
    /// </summary>
    public class PopupWindow : Window
    {
        private double _offsetTop;
        private double _offsetLeft;
        private WindowScreenMonitoringService _windowService;

        private readonly PopupWindowPlacementService _popupWindowPlacementService;

        /// <summary>
        /// Create new popup window. Use for specific popup windows only.
        /// </summary>
        /// <param name="popupWindowPlacementService"> Service used for popup window placement. </param>
        /// <param name="popupWindowKind"> Kind of popup window. </param>
        public PopupWindow(PopupWindowPlacementService popupWindowPlacementService, PopupWindowKind popupWindowKind)
        {
            Guard.ArgumentIsNotNull(popupWindowPlacementService);

            _popupWindowPlacementService = popupWindowPlacementService;

            WindowStartupLocation = WindowStartupLocation.Manual;
            // Registration waits for Loaded, so placement requests made before the window loads
            // find no kind entry and return false without moving the window.
            Loaded += (a, b) => 
            {
                popupWindowPlacementService.RegisterPopupWindow(this, popupWindowKind);

                _windowService = WindowScreenMonitoringService.GetInstance(this);

                // DPI and resolution changes alter the scaled work area, so the window is placed
                // again to stay in the corner.
                _windowService.WindowDpiChanged += (_, _) => AdjustWindowPosition();
                _windowService.ScreenResolutionChanged += (_, _) => AdjustWindowPosition();

                // Placement needs the monitoring service initialized; until then
                // TryAdjustPopupWindowPlacement returns false, so the first placement is deferred
                // to this callback.
                _windowService.WhenInitialized(() => AdjustWindowPosition());
            };

            // Unregistering on Unloaded also removes the remembered positions used to decide which
            // windows may still be lifted.
            Unloaded += (a, b) => 
            {
                popupWindowPlacementService.UnregisterPopupWindow(this);
            };

            this.SetWindowIcon();
        }

        /// <summary>
        /// Offset from the top edge of work area.
        /// </summary>
        public double OffsetTop 
        {
            get => _offsetTop;
            // Negative offsets are clamped to zero, so a popup is never pushed past the work-area
            // edge by its own offset.
            protected set => _offsetTop = Math.Max(value, 0);
        }

        /// <summary>
        /// Offset from the right edge of work area.
        /// </summary>
        public double OffsetLeft
        {
            get => _offsetLeft;
            protected set => _offsetLeft = Math.Max(value, 0);
        }

        /// <summary>
        /// Listen to size changes and adjust position accordingly.
        /// </summary>
        /// <param name="sizeInfo"><see cref="SizeChangedInfo"/> instance.</param>
        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            base.OnRenderSizeChanged(sizeInfo);
            // Size changes move the anchored bottom-right corner, so position is recomputed after
            // every render-size change.
            AdjustWindowPosition();
        }

        /// <summary>
        /// Adjust window placement on the WorkArea using PlacementService.
        /// </summary>
        protected void AdjustWindowPosition()
            => _popupWindowPlacementService.TryAdjustPopupWindowPlacement(this);
    }
}
