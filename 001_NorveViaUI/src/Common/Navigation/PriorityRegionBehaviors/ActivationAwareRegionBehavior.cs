/*
 * Forwards changes in a region's active views to a ViewsActivationStateController: views added to
 * the active set are activated and removed ones are deactivated. It is called by
 * PriorityObserverBehavior at the position given by its Priority. Failures are traced and
 * swallowed, so the observers registered after it still run.
 */
using System;
using System.Collections.Specialized;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Common.Navigation.PriorityRegionBehaviors;

public sealed class ActivationAwareRegionBehavior : BasePrioritedRegionBehavior
{
    public const string BehaviorKey = "ActivationAwareRegionBehavior";
    protected override BehaviorApplyOrder Priority { get; } = 
        BehaviorApplyOrder.ActivationAwareRegionBehavior;

    private readonly ViewsActivationStateController _viewsActivationStateController;
    private readonly ComponentTracer _tracer;

    public ActivationAwareRegionBehavior(ViewsActivationStateController viewsActivationStateController)
    {
        _viewsActivationStateController = viewsActivationStateController.EnsureArgumentIsNotNull(null, nameof(viewsActivationStateController));
        _tracer = ComponentTracer.Get(CoreTraceComponents.Navigation, this);
    }

    public override void OnRegionActiveViewsChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        try
        {
            // Replace, Move and Reset actions are ignored.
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
            // Any action other than Add is reported as "deactivate". Only Add and Remove do any
            // work, so Remove is the only other case that can throw.
            var actionName = e.Action == NotifyCollectionChangedAction.Add
                ? "activate"
                : "deactivate";
            _tracer.TraceError($"Error occurred when {actionName}.\n{exception}");
        }
    }
}
