/*
 * Keeps a controller in step with a Prism region's active views. Once attached, the behavior
 * handles each change to the region's ActiveViews collection by passing every added view to
 * Activate and every removed view to Deactivate. A failure in either call is caught and written to
 * the tracer as an error instead of being thrown out of the collection-change notification.
 */
using System;
using System.Collections.Specialized;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Core.Log.Extensions;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using Prism.Regions;

namespace NorveVia.UI.Common.Navigation
{
  /// <summary>
  /// Информирует добавленные в регион представления об их включении и исключении.
  /// </summary>
  public sealed class ActivationAwareRegionBehavior : RegionBehavior
  {
    public const string BehaviorKey = nameof(ActivationAwareRegionBehavior);

    private readonly ViewsActivationStateController _viewsActivationStateController;
    private readonly ITracer<ActivationAwareRegionBehavior> _tracer;

    public ActivationAwareRegionBehavior(
      ViewsActivationStateController viewsActivationStateController,
      ITracer<ActivationAwareRegionBehavior> tracer)
    {
      Guard.ArgumentIsNotNull(viewsActivationStateController, null, nameof(viewsActivationStateController));
      Guard.ArgumentIsNotNull(tracer, null, nameof(tracer));
      _viewsActivationStateController = viewsActivationStateController;
      _tracer = tracer;
    }

    protected override void OnAttach()
    {
      // The handler is subscribed here and never removed, so it stays attached for as long as the
      // region's ActiveViews collection lives.
      Region.ActiveViews.CollectionChanged += OnRegionActiveViewsChanged;
      _tracer.TraceDebug($"Attached to region '{Region.Name}'");
    }

    private void OnRegionActiveViewsChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
      try
      {
        // Only Add and Remove are handled; Replace, Move and Reset fall through the switch, so the
        // views they affect get neither call.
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
      catch (Exception ex)
      {
        // Every action other than Add, Remove included, is labelled "deactivate" in the message.
        var actionName = e.Action == NotifyCollectionChangedAction.Add ? "activate" : "deactivate";
        _tracer.TraceError($"Error occurred when {actionName}.\n{ex}");
      }
    }
  }
}
