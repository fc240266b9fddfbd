/*
 * Connects a Prism region's active-view collection to a ViewsActivationStateController. Once
 * attached, each view added to ActiveViews is passed to Activate and each view removed from it is
 * passed to Deactivate. Exceptions from those calls are logged and not propagated.
 */
using System;
using System.Collections.Specialized;

using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

using Prism.Regions;

namespace NorveVia.Pure.RestoreTool.Common.Navigation
{
	public sealed class ActivationAwareRegionBehavior : RegionBehavior
	{
		public const string BehaviorKey = "ActivationAwareRegionBehavior";
		private readonly ViewsActivationStateController _viewsActivationStateController;
		private readonly ComponentTracer _tracer;
		
		public ActivationAwareRegionBehavior(ViewsActivationStateController viewsActivationStateController)
		{
			Guard.ArgumentIsNotNull(viewsActivationStateController);

			_tracer = ComponentTracer.Get(source: this, useSourceType: false);
			_viewsActivationStateController = viewsActivationStateController;
		}

		protected override void OnAttach()
		{
			Region.ActiveViews.CollectionChanged += OnRegionActiveViewsChanged;
			_tracer.TraceDebug($"Attached to region '{Region.Name}'");
		}
		
		private void OnRegionActiveViewsChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			try
			{
				// Only Add and Remove are handled, so Replace, Move and Reset changes cause no
				// activation calls.
				switch (e.Action)
				{
					case NotifyCollectionChangedAction.Add:
						e.NewItems.ForEachNonGeneric(_viewsActivationStateController.Activate);
						break;
					case NotifyCollectionChangedAction.Remove:
						e.OldItems.ForEachNonGeneric(_viewsActivationStateController.Deactivate);
						break;
				}
			}
			catch (Exception exception)
			{
				// Any action other than Add is reported as "deactivate", which matches Remove, the
				// only other branch that makes calls.
				string actionName = e.Action == NotifyCollectionChangedAction.Add ? "activate" : "deactivate";

				_tracer.TraceError($"Error occurred when {actionName}.\n{exception}");
			}
		}
	}
}
