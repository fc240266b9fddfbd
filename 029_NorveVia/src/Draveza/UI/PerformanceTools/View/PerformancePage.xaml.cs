/*
 * Hosts the performance tiles as a Prism region view that stays alive when deactivated, and
 * scrolls to a requested tile on demand. The scroll methods assert that the page is loaded and the
 * target tile is visible. They then pass the tile type and an optional follow-up action to
 * ScrollToElementAndDoAction. For the drive health tile, that action selects a drive in its view
 * model. Activation and deactivation are forwarded to the injected ViewFocusService.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using NorveVia.Kis.UI.HardDriveHealthMonitor.ViewModel;
using NorveVia.Kis.UI.PerformanceTools.View.Tiles;
using NorveVia.Kis.UI.PerformanceTools.ViewModel;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Core.Visuals.Extensions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using Prism.Regions;

namespace NorveVia.Kis.UI.PerformanceTools.View
{
    public sealed partial class PerformancePage : UserControl, IRegionMemberLifetime, IActivationAware
    {
        private readonly ViewFocusService _viewFocusService;
        private readonly ComponentTracer Tracer;

        public PerformancePage(ViewFocusService viewFocusService)
        {
            Guard.ArgumentIsNotNull (viewFocusService);
            this.Tracer = ComponentTracer.Get("Performance", this, false);
            this._viewFocusService = viewFocusService;
            this.InitializeComponent();
        }

        /// <summary>
        /// Returning true makes Prism keep this same page instance in its region after navigation
        /// away instead of removing it.
        /// </summary>
        public bool KeepAlive => true;

        public void ScrollToHdhmTile(string driveId)
        {
            Tracer.TraceInformation($"Scrolling to HDHM Tile. driveId '{driveId}'");
            // Both asserts run before any scrolling, so callers must wait for the Loaded state and
            // for the tile to be shown in the view model.
            Guard.Assert(this.IsLoaded,
                "PerformancePage is not loaded yet");
            Guard.Assert(this.ViewModel.IsHdhmVisible,
                "HardDriveHealthMonitorTile is not visible");
            
            Tracer.TraceInformation($"ScrollToHdhmTile: driveId='{driveId}'");
            
            ScrollToTile<HardDriveHealthMonitorTile>(view => 
            {
                // Single throws unless DataProtectionTiles holds exactly one
                // HardDriveHealthMonitorViewModel.
                var hdhmViewModel = this.ViewModel.DataProtectionTiles
                    .OfType<HardDriveHealthMonitorViewModel>()
                    .Single();
                
                // The result is only logged; an unknown driveId does not stop or undo the scroll.
                var isFound = hdhmViewModel.SelectHardDriveById(driveId);
                Tracer.TraceInformation($"slectDrive: scroll driveId='{driveId}' view.IsVisible={view.IsVisible} isFound={isFound} {hdhmViewModel}");
            });
        }

        public void ScrollToBackupTile()
        { 
            Guard.Assert(this.IsLoaded,
                "PerformancePage is not loaded yet");
            Guard.Assert(this.ViewModel.IsBackupVisible,
                "BackupFilesTile is not visible");

            this.ScrollToTile<BackupFilesTile>();
        }

        /// <summary>
        /// Public entry with no follow-up action; it forwards null to the private overload.
        /// </summary>
        public void ScrollToTile<T>() where T : UserControl
        {
            ScrollToTile<T>(null);
        }
        
        private PerformanceViewModel ViewModel
        {
            get
            {
                // A direct cast, so a DataContext of another type throws InvalidCastException,
                // while a null DataContext passes the cast and is reported by the guard.
                var viewModel = (PerformanceViewModel)this.DataContext;
                Guard.IsNotNull(viewModel, "viewModel");
                return viewModel;
            }
        }
        
        private void ScrollToTile<T>(System.Action<FrameworkElement> action = null) where T : UserControl
        {
            Tracer.TraceInformation($"Scrolling to tile {typeof(T).FullName}");
            // Any action given, such as the drive selection in ScrollToHdhmTile, is handed to the
            // extension together with the tile type.
            this.ScrollToElementAndDoAction<T>(action);
        }

        #region IActivationAware Members

        void IActivationAware.Activate()
        {
            // Activate and Deactivate pass this same instance, so the focus service sees matching
            // pairs for the page.
            this._viewFocusService.Activate(this);
        }
        
        void IActivationAware.Deactivate()
        {
            this._viewFocusService.Deactivate(this);
        }
        #endregion
    }
}
