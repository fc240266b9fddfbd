/*
 * Lookup helpers for navigation regions. Views and regions are matched by Name, and the generic
 * and Type overloads pass the type's full name, so they find only entries whose Name holds exactly
 * that string. Lookups that find nothing return null or false rather than throwing.
 */
using System;
using System.Linq;
using System.Windows;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Navigation;

namespace NorveVia.UI.Core.Navigation;

public static class CoreRegionExtensions
{
	public static bool ContainsView(this Region region, FrameworkElement view)
	{
		Guard.ArgumentIsNotNull(region);
		Guard.ArgumentIsNotNull(view);

		// Matches by reference, so a separate but equal element is not found.
		return region.Any(v => v.View == view);
	}

	public static bool IsViewActive<TView>(this Region region) where TView : FrameworkElement
	{
		Guard.ArgumentIsNotNull(region);

		return region.IsViewActive(typeof(TView).FullName);
	}

	public static bool IsViewActive(this Region region, Type viewType)
	{
		Guard.ArgumentIsNotNull(region);
		Guard.ArgumentIsNotNull(viewType);

		return region.IsViewActive(viewType.FullName);
	}

	public static bool IsViewActive(this Region region, string viewName)
	{
		Guard.ArgumentIsNotNull(region);
		Guard.ArgumentIsNotNullOrEmpty(viewName);

		// A region with no active view yields null, which never equals a non-empty name, so the
		// result is false.
		return region.ActiveView?.Name == viewName;
	}

	public static RegionView FindView<TView>(this Region region) where TView : FrameworkElement
	{
		Guard.ArgumentIsNotNull(region);

		return region.FindView(typeof(TView).FullName);
	}

	public static RegionView FindView(this Region region, Type viewType)
	{
		Guard.ArgumentIsNotNull(region);
		Guard.ArgumentIsNotNull(viewType);

		return region.FindView(viewType.FullName);
	}

	public static RegionView FindView(this Region region, string viewName)
	{
		Guard.ArgumentIsNotNull(region);
		Guard.ArgumentIsNotNullOrEmpty(viewName);

		// When several views share a name, the first in the region's order wins; no match gives
		// null.
		return region.FirstOrDefault(view => view.Name == viewName);
	}

	public static Region FindRegion(this Regions regions, string regionName)
	{
		Guard.ArgumentIsNotNull(regions);
		Guard.ArgumentIsNotNullOrEmpty(regionName);

		return regions.FirstOrDefault(region => region.Name == regionName);
	}
}
