/*
 * Keeps the main window's look in line with the single view that is active in the inner main
 * window region, through the Prism region behavior mechanism. When a view becomes active, its
 * desired configuration, or otherwise the full defaults, is pushed into the shared
 * MainWindowVisualStateService. The view is also subscribed so it can request later updates
 * itself, and that subscription is dropped when the view leaves. Every update, whether it comes
 * from activation or from a request event, goes through OnUpdateState, which writes state,
 * transparency and type to the service in that order.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Linq;
using NorveVia.Platform.UI.Shell.MainWindow.Services;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using Prism.Regions;

namespace NorveVia.Kis.UI.MainWindow.Services;

public sealed class MainWindowVisualStateBehavior : RegionBehavior
{
    /// <summary>
    /// Used in the warning text when a change notification carries more than one view.
    /// </summary>
    public const string BehaviorKey = "MainWindowVisualStateBehavior";

    /// <summary>
    /// Built from the injected factory on first access, so the service is not created when the
    /// behavior is constructed or attached to a region it ignores.
    /// </summary>
    private readonly Lazy<MainWindowVisualStateService> _mainWindowVisualStateService;

    public MainWindowVisualStateBehavior(Func<MainWindowVisualStateService> mainWindowVisualStateServiceFactory)
    {
        Guard.ArgumentIsNotNull(mainWindowVisualStateServiceFactory, nameof(mainWindowVisualStateServiceFactory));

        _mainWindowVisualStateService = new Lazy<MainWindowVisualStateService>(mainWindowVisualStateServiceFactory);
    }

    protected override void OnAttach()
    {
        // Only the region with this exact name is watched; on any other region the behavior
        // subscribes to nothing and stays inactive.
        if (Region.Name != "InnerMainWindowRegion")
            return;

        Region.ActiveViews.CollectionChanged += OnActiveViewsChanged;
    }

    private void OnActiveViewsChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        switch (e.Action)
        {
            case NotifyCollectionChangedAction.Add:
                // Notifications with no view or with several views are skipped, so nothing is
                // subscribed and the window state is left as it was.
                if (!GetSingleView(e.NewItems!, active: true, out var addedView))
                    break;

                addedView!.DoActionWithElementAndContext<IMainWindowVisualStateUpdateAware>(mainWindowVisualStateUpdateAware =>
                {
                    mainWindowVisualStateUpdateAware.MainWindowVisualStateUpdateRequested += OnStateUpdateRequested;
                });

                // The second callback covers the other case and returns the window to all
                // defaults, so a view without a preference never inherits the previous view's
                // look.
                addedView!.DoActionWithElementOrContext<IMainWindowVisualStateAware>(mainWindowVisualStateAware =>
                {
                    var desiredState = mainWindowVisualStateAware.GetDesiredMainWindowVisualState();
                    // A null configuration fails here, before anything in the service is changed.
                    Guard.IsNotNull(desiredState, nameof(desiredState));

                    NavigationTrace.Tracer.TraceInformation($"{addedView} or its viewmodel implement {nameof(IMainWindowVisualStateAware)}, so update MainWindow visual state. Source: {desiredState.Source.GetType().Name}");

                    OnUpdateState(desiredState);
                }, () =>
                {
                    NavigationTrace.Tracer.TraceInformation($"{addedView} and its viewmodel don't implement {nameof(IMainWindowVisualStateAware)}, so resetting MainWindow visual state to default");

                    _mainWindowVisualStateService.Value.ResetToDefault();
                });

                break;
            case NotifyCollectionChangedAction.Remove:
                // Unsubscribing mirrors the Add case, so a view that is no longer active cannot
                // drive the window through its request event.
                if (!GetSingleView(e.OldItems!, active: false, out var removedView))
                    break;

                removedView.DoActionWithElementAndContext<IMainWindowVisualStateUpdateAware>(mainWindowVisualStateUpdateAware =>
                {
                    mainWindowVisualStateUpdateAware.MainWindowVisualStateUpdateRequested -= OnStateUpdateRequested;
                });

                break;
        }
    }

    private static bool GetSingleView(IList views, bool active, out object? view)
    {
        view = null;

        if (views.Count == 0)
            return false;

        // Example: two views activated in one notification log a warning with Count = 2 and return
        // false, leaving view null.
        if (views.Count > 1)
        {
            NavigationTrace.Tracer.TraceWarning($"More then one {(active ? "active" : "inactive")} view in {BehaviorKey}." +
                                                $" Count = {views.Count}. Views: {string.Join("; ", views.Cast<object>())}");

            return false;
        }

        view = views[0];
        return true;
    }

    private void OnUpdateState(MainWindowVisualStateConfiguration desiredState)
    {
        NavigationTrace.Tracer.TraceInformation($"Updating MainWindow visual state." +
                                                $" Desired state:" +
                                                $" {nameof(MainWindowVisualStateService.VisualState)}='{DumpValue(desiredState.State)}'," +
                                                $" {nameof(desiredState.IsTransparent)}='{DumpValue(desiredState.IsTransparent)}'," +
                                                $" {nameof(MainWindowVisualStateService.VisualType)}='{DumpValue(desiredState.Type)}'");

        // Each write raises the matching service event only if the value differs, so listeners may
        // see zero to three events, always in this order.
        UpdateState(desiredState.State);
        UpdateIsTransparent(desiredState.IsTransparent);
        UpdateType(desiredState.Type);
    }

    private void OnStateUpdateRequested(object sender, DataEventArgs<MainWindowVisualStateConfiguration> e)
    {
        Guard.ArgumentIsNotNull(sender, nameof(sender));
        Guard.ArgumentIsNotNull(e, nameof(e));

        NavigationTrace.Tracer.TraceInformation($"{nameof(MainWindowVisualStateConfiguration)} update requested, Source: {sender.GetType().Name}");

        OnUpdateState(e.Value);
    }

    private void UpdateState(MainWindowVisualState? desiredState)
    {
        // A null state means the source set no preference, so the visual state goes back to its
        // default instead of keeping the last one; transparency and type are still written
        // afterwards.
        if (desiredState == null)
        {
            NavigationTrace.Tracer.TraceInformation($"Reset MainWindow VisualState to default since desired value is not set");

            _mainWindowVisualStateService.Value.ResetVisualStateToDefault();
            return;
        }

        _mainWindowVisualStateService.Value.VisualState = desiredState.Value;
    }

    private void UpdateIsTransparent(bool? isTransparent)
    {
        // The argument comes from a non-nullable bool on the configuration, so it always has a
        // value here.
        _mainWindowVisualStateService.Value.IsTransparent = isTransparent!.Value;
    }

    private void UpdateType(MainWindowVisualType desiredType)
    {
        _mainWindowVisualStateService.Value.VisualType = desiredType;
    }

    /// <summary>
    /// This overload is picked for the nullable State and prints NULL when it is unset; the
    /// overload below serves IsTransparent and Type.
    /// </summary>
    private static string? DumpValue<T>(T? value) where T : struct
    {
        return value?.ToString() ?? "NULL";
    }

    private static string DumpValue<T>(T value) where T : struct
    {
        return value.ToString();
    }
}
