/*
 * Keeps track of the active windows and tabs, whose number is capped, by supplying the base
 * controller with this product's region names and an active-view lookup through the Prism region
 * manager. It registers with the state tracer so that trace requests reach the base TraceState.
 */
using System.Collections.Generic;
using System.Windows;
using NorveVia.Platform.UI.Shell.Services.Trace;
using NorveVia.Platform.UI.Shell.Services.ViewNavigation;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.Guards;
using Prism.Regions;

namespace NorveVia.Kis.UI.Services.ViewNavigation
{
	/// <summary>
	/// Класс, контролирующий список активных окон и вкладок (их число не может превышать установленного пределя).
	/// </summary>
	public sealed class VisibleViewsController : VisibleViewsControllerBase, ITraceEnabledListener
	{
		private readonly IRegionManager _regionManager;

		public VisibleViewsController(VisibleWindows windows, IRegionManager regionManager, IProductStateTracer tracer)
			: base(windows)
		{
			Guard.ArgumentIsNotNull(regionManager, null, "regionManager");
			Guard.ArgumentIsNotNull(tracer, null, "tracer");

			_regionManager = regionManager;

			tracer.RegisterListener(this);
		}

		protected override IEnumerable<string> GetAllRegionNames()
		{
			return RegionNames.AllRegions;
		}

		protected override DependencyObject FindActiveViewInRegion(string regionName, string viewId)
		{
			// The as cast yields null when the lookup finds nothing or finds something that is not
			// a DependencyObject.
			return _regionManager.FindActiveViewInRegion(regionName, viewId) as DependencyObject;
		}

		void ITraceEnabledListener.TraceState()
		{
			TraceState();
		}
	}
}
