/*
 * Activates or deactivates a target and everything tied to it that implements IActivationAware.
 * That covers the target itself, its DataContext when it is a FrameworkElement, and, recursively,
 * the active views of regions that sit visually inside it. The registry records which objects are
 * active, so a repeated request for the same state is traced and skipped instead of calling
 * Activate or Deactivate twice.
 */
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC.Modularity.Attributes;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.UiKit.Extensions;
using System;
using System.Linq;
using System.Windows;

namespace NorveVia.UI.Framework.UiKit.Navigation;

[RegisterType]
public sealed class ViewActivationStateController
{
    private readonly ViewActivationStateRegistry _registry;
    private readonly Regions _regions;

    public ViewActivationStateController(ViewActivationStateRegistry registry, Regions regions)
    {
        _registry = registry.EnsureArgumentIsNotNull();
        _regions = regions.EnsureArgumentIsNotNull();
    }

    public void Activate(object target)
    {
        target.ArgumentIsNotNull();

        Execute(target, ActivateCore);
    }

    public void Deactivate(object target)
    {
        target.ArgumentIsNotNull();

        Execute(target, DeactivateCore);
    }

    /// <summary>
    /// The element and its context are handled before any nested region views, so an outer view
    /// changes state before the views inside it.
    /// </summary>
    private void Execute(object target, Action<IActivationAware> action)
    {
        ExecuteOnElementAndContext(target, action);
        ExecuteOnChildRegionViews(target, action);
    }

    private void ExecuteOnChildRegionViews(object target, Action<IActivationAware> action)
    {
        if (target is not FrameworkElement element)
        {
            return;
        }

        // Keeps the active view of each region that does not hold the element itself, drops nulls
        // and the element, and keeps views whose visual ancestry includes the element. Example:
        // window W holds region R whose active view V is inside W, so V and its DataContext are
        // processed, then regions inside V through the recursive Execute.
        var childViews = _regions
            .Where(region => region.All(view => view.View != element))
            .Select(region => region.ActiveView?.View)
            .WhereNotNull()
            .Where(activeView => activeView != element)
            .Where(activeView => activeView.HasVisualParent(element))
            .ToList();

        childViews.ForEach(childView => Execute(childView, action));
    }

    private static void ExecuteOnElementAndContext(object target, Action<IActivationAware> action)
    {
        if (target is FrameworkElement element)
        {
            ExecuteOn(element, action);
            // DataContext may be null or a plain object; ExecuteOn ignores both, because the type
            // pattern does not match them.
            ExecuteOn(element.DataContext, action);
        }
        else
        {
            ExecuteOn(target, action);
        }
    }

    private static void ExecuteOn(object target, Action<IActivationAware> action)
    {
        if (target is IActivationAware activationAware)
        {
            action(activationAware);
        }
    }

    private static readonly ComponentTracer _tracer = ComponentTracer.Get(UIKitComponentTracers.Navigation);

    /// <summary>
    /// The object is recorded as active before Activate is called on it.
    /// </summary>
    private void ActivateCore(IActivationAware activationAware)
    {
        if (_registry.IsViewActive(activationAware))
        {
            _tracer.TraceInformation($"Skip activation, {activationAware.GetType()} is already active");

            return;
        }

        _registry.RegisterActiveView(activationAware);

        activationAware.Activate();
    }

    /// <summary>
    /// The object is removed from the registry before Deactivate is called on it.
    /// </summary>
    private void DeactivateCore(IActivationAware activationAware)
    {
        if (_registry.IsViewActive(activationAware) is false)
        {
            _tracer.TraceInformation($"Skip deactivation, {activationAware.GetType()} is not active");

            return;
        }

        _registry.UnregisterActiveView(activationAware);

        activationAware.Deactivate();
    }
}
