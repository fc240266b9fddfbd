/*
 * Supplies the shared visible-views base class with the restore tool's region names, and with a
 * Prism-based lookup of the active view in a region.
 */
using System.Collections.Generic;
using System.Windows;
using NorveVia.Pure.RestoreTool.Common.Navigation;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.Guards;
using Prism.Regions;

namespace NorveVia.Pure.RestoreTool.Navigation
{
    public sealed class VisibleViewsController : VisibleViewsControllerBase
    {
        private readonly IRegionManager _regionManager;

        public VisibleViewsController(VisibleWindows windows, IRegionManager regionManager) : base(windows)
        {
            _regionManager = Guard.EnsureArgumentIsNotNull(regionManager, nameof(regionManager));
        }

        protected override IEnumerable<string> GetAllRegionNames() => RestoreToolRegionNames.AllRegions;

        /// <summary>
        /// The result is cast with as, so a match that is not a DependencyObject also comes back as
        /// null.
        /// </summary>
        protected override DependencyObject FindActiveViewInRegion(string regionName, string viewId) =>
            _regionManager.FindActiveViewInRegion(regionName, viewId, false) as DependencyObject;
    }
}
