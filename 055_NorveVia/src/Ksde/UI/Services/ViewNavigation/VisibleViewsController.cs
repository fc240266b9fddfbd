/*
 * Lets the base controller look up visible views by region. It lists every region name and, for a
 * given region and view id, returns the active view only when its name matches.
 */
using System.Collections.Generic;
using System.Windows;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Ioc;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.UiKit.Navigation;

namespace NorveVia.Ksde.UI.Services.ViewNavigation
{
	[Export(typeof(IVisibleViewsController))]
	[Export(typeof(VisibleViewsController))]
	public sealed class VisibleViewsController : VisibleViewsControllerBase
	{
		private readonly Regions _regions;
		public VisibleViewsController(VisibleWindows windows, Regions regions) : base(windows)
		{
			Guard.ArgumentIsNotNull(regions, "regions");
			_regions = regions;
		}

		protected override IEnumerable<string> GetAllRegionNames()
		{
			return RegionNames.AllRegions;
		}

		protected override DependencyObject? FindActiveViewInRegion(string regionName, string viewId)
		{
			var region = _regions.FindRegion(regionName);

			if (region == null || null == region.ActiveView)
			{
				return null;
			}

			// The == comparison is ordinal and case-sensitive, so a view named Main does not match
			// the id main.
			return region.ActiveView.Name == viewId ? region.ActiveView.View : null;
		}
	}
}
