/*
 * Ties view activation to region changes: when a region's active view changes, the old view is
 * deactivated and the new one activated. For children, it finds active views of other regions that
 * sit visually inside the given control and applies the action to each.
 */
using System;
using System.Linq;
using System.Windows;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Extensions;
using NorveVia.UI.Framework.UiKit.Navigation;
using IActivationAware = NorveVia.UI.Common.IActivationAware;

namespace NorveVia.Ksde.UI.Services.ViewNavigation
{
	public class ViewsActivationStateController : ViewsActivationStateControllerBase
	{
		private readonly Regions _regions;

		public ViewsActivationStateController(ViewsActivationStateRegistry viewsActivationStateRegistry, Regions regions) : base(viewsActivationStateRegistry)
		{
			Guard.ArgumentIsNotNull(regions, "regions");

			_regions = regions;

			_regions.ActiveViewChanged += OnRegionActiveViewsChanged;
		}

		private void OnRegionActiveViewsChanged(object? sender, ViewChangedEventArgs args)
		{
			if (args.OldView != null)
			{
				// The old view is handled before the new one, so within a single change the
				// deactivation runs before the activation.
				Deactivate(args.OldView.View);
			}
			if (args.NewView != null)
			{
				Activate(args.NewView.View);
			}
		}

		protected override void DoActionWithActivationAwareChildren(object? view, Action<IActivationAware> invocation)
		{
			if (view is not FrameworkElement control)
			{
				return;
			}

			// ToArray takes a snapshot of the matches before any action runs, so the actions
			// cannot disturb the region query mid-iteration.
			var viewsContainerFake = _regions.Where(region => !region.ContainsView(control) && region.ActiveView != null)
				.Select(region => region.ActiveView!.View)
				.Where(activeView => activeView != control)
				.Where(activeView => activeView.TraverseVisualParents().Any(parent => control == parent))
				.ToArray();

			foreach (var activeView in viewsContainerFake)
			{
				DoActionWithActivationAwareView(activeView, invocation);
			}
		}
	}
}
