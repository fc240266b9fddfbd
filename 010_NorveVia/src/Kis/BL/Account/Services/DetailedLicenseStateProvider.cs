/*
 * Keeps a filtered snapshot of detailed license states and raises Changed only when a rebuilt
 * snapshot structurally differs from the stored one. Five sources trigger a rebuild: account info,
 * reserved-portal license, license manager, brief license state and connection status. Each
 * handler does it while holding the license manager facade's SyncRoot lock. A rebuild turns a
 * facade state into LicenseStates through the notification builder, then prunes and rewrites the
 * primary license's actions by product type, key type and connection status. The constructor runs
 * one rebuild itself, so LicenseStates is set before the instance is handed out.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using NorveVia.Kis.BL.Contracts.Account;
using NorveVia.Kis.BL.Contracts.Account.Models;
using NorveVia.Kis.BL.License;
using NorveVia.Kis.BL.Ucp.Services;
using NorveVia.Platform.NativeInterop.Enums.Ucp;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.Activation;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Eka.Extensions.Objects;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Services;
using UcpConnectionStatus = NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.ConnectionStatus;

namespace NorveVia.Kis.BL.Account.Services;

public sealed class DetailedLicenseStateProvider : IDetailedLicenseStateProvider
{
    private readonly ILicenseManagerFacade _licenseManagerFacade;
    private readonly UcpAccountInfoChangedEventSubscription _ucpAccountInfoChangedEventSubscription;
    private readonly ReservedPortalActivationEventsSubscription _reservedPortalActivationEventsSubscription;
    private readonly IDetailedLicenseNotificationBuilder _detailedLicenseNotificationBuilder;
    private readonly IBriefLicenseStateProvider _briefLicenseStateProvider;
    private readonly IUcpConnectionStatusService _ucpConnectionStatusService;
    /// <summary>
    /// Decides whether DependsOnCondition actions survive filtering; only ProductType.Neptune keeps
    /// them.
    /// </summary>
    private readonly ProductType _productType;

    private ComponentTracer Trace { get; } = ComponentTracer.Get(CoreTraceComponents.DetailedLicenseStateProvider);

    /// <summary>
    /// Starts as the delegate from EmptyDelegate.For rather than null, which lets
    /// onDetailedLicenseStateChanged invoke Changed directly without a null check.
    /// </summary>
    public event DataEventHandler<LicenseStates> Changed = EmptyDelegate.For<DataEventHandler<LicenseStates>>();

    public DetailedLicenseStateProvider(
        ILicenseManagerFacade licenseManagerFacade,
        UcpAccountInfoChangedEventSubscription ucpAccountInfoChangedEventSubscription,
        ReservedPortalActivationEventsSubscription reservedPortalActivationEventsSubscription,
        IDetailedLicenseNotificationBuilder detailedLicenseNotificationBuilder,
        IBriefLicenseStateProvider briefLicenseStateProvider,
        IUcpConnectionStatusService ucpConnectionStatusService,
        ProductType productType)
    {
        Trace.TraceMethodStart();

        // productType is not guarded because it is an enum value and cannot be null.
        Guard.ArgumentIsNotNull(licenseManagerFacade);
        Guard.ArgumentIsNotNull(ucpAccountInfoChangedEventSubscription);
        Guard.ArgumentIsNotNull(reservedPortalActivationEventsSubscription);
        Guard.ArgumentIsNotNull(detailedLicenseNotificationBuilder);
        Guard.ArgumentIsNotNull(briefLicenseStateProvider);
        Guard.ArgumentIsNotNull(ucpConnectionStatusService);

        _licenseManagerFacade = licenseManagerFacade;
        _ucpAccountInfoChangedEventSubscription = ucpAccountInfoChangedEventSubscription;
        _reservedPortalActivationEventsSubscription = reservedPortalActivationEventsSubscription;
        _detailedLicenseNotificationBuilder = detailedLicenseNotificationBuilder;
        _briefLicenseStateProvider = briefLicenseStateProvider;
        _ucpConnectionStatusService = ucpConnectionStatusService;
        _productType = productType;

        // The event's newInfo is ignored; like most handlers here, this one re-reads the full
        // state from the facade instead of using the event payload.
        ucpAccountInfoChangedEventSubscription.OnAccountInfoChangedEvent += newInfo =>
        {
            Trace.TraceMethodInfo("onAccountInfoChanged event raised");

            // Every handler takes the same SyncRoot, so rebuilds started by different sources run
            // one at a time and compare against a consistent LicenseStates.
            lock (_licenseManagerFacade.SyncRoot)
            {
                updateAndNotifyIfNeeded();
            }
        };

        reservedPortalActivationEventsSubscription.OnReservedPortalLicenseChangedEvent += () =>
        {
            Trace.TraceMethodInfo("onReservedPortalLicenseChanged event raised");

            lock (_licenseManagerFacade.SyncRoot)
            {
                updateAndNotifyIfNeeded();
            }
        };

        licenseManagerFacade.Changed += (sender, args) =>
        {
            Trace.TraceMethodInfo("onLicenseManagerStateChanged event raised");

            lock (_licenseManagerFacade.SyncRoot)
            {
                // This is the only handler that forwards the state carried by the event, which
                // spares a GetState call on the facade.
                updateAndNotifyIfNeeded(args.Value);
            }
        };

        briefLicenseStateProvider.Changed += (sender, args) =>
        {
            Trace.TraceMethodInfo("onBriefLicenseStateChanged event raised");

            lock (_licenseManagerFacade.SyncRoot)
            {
                updateAndNotifyIfNeeded();
            }
        };

        ucpConnectionStatusService.ConnectionStatusChanged += (sender, eventArgs) =>
        {
            Trace.TraceMethodInfo($"onUcpStatusChanged event raised");

            lock (_licenseManagerFacade.SyncRoot)
            {
                updateAndNotifyIfNeeded();
            }
        };

        // Handlers are attached before this first build. LicenseStates is still null here, and the
        // guard after it requires the build to have assigned a value.
        updateAndNotifyIfNeeded();
        Guard.ArgumentIsNotNull(LicenseStates);
        Trace.TraceMethodFinish($"Initial license manager notifications: {LicenseStates.Dump()}");
    }

    /// <summary>
    /// The null! initializer only silences the nullable warning; the constructor's initial rebuild
    /// is what assigns the real value.
    /// </summary>
    public LicenseStates LicenseStates { get; private set; } = null!;

    private void updateAndNotifyIfNeeded(LicenseManagerFacadeState? state = null)
    {
        Trace.TraceMethodInfo("updateDetailedLicenseState start: Update license states");
        // With no state supplied, the current state is pulled from the facade.
        var licenseManagerFacadeState = state ?? _licenseManagerFacade.GetState();

        var licenseNotifications = _detailedLicenseNotificationBuilder.Build(licenseManagerFacadeState);
        onDetailedLicenseStateChanged(licenseNotifications);
        Trace.TraceMethodInfo("updateDetailedLicenseState finish: Update license states");
    }

    private void onDetailedLicenseStateChanged(LicenseStates licenseNotifications)
    {
        var prevLicenseStates = LicenseStates;
        var newLicenseStates = filterLicenseContractsIfNeeded(licenseNotifications);
        // An equal snapshot ends the update with no event, so repeated triggers that change
        // nothing stay silent.
        if (newLicenseStates.StructuralEquals(prevLicenseStates))
        {
            Trace.TraceMethodInfo($"onDetailedLicenseStateChanged: License manager notifications " +
                $"skipped because the state license has not changed:\n{newLicenseStates.Dump()}");
            return;
        }

        // The property is updated before Changed fires, so subscribers that read LicenseStates
        // inside their handler see the new value.
        LicenseStates = newLicenseStates;
        Trace.TraceMethodInfo($"onDetailedLicenseStateChanged: License manager notifications:" +
            $"\nNew:{newLicenseStates.Dump()}" +
            $"\nOld:{prevLicenseStates.Dump()}");
        Changed(this, new DataEventArgs<LicenseStates>(newLicenseStates));
    }

    private LicenseStates filterLicenseContractsIfNeeded(LicenseStates licenseNotifications)
    {
        // The builder's result is modified in place and the same instance is returned; a null
        // primary state or null Actions passes through untouched. The type-based removals run
        // first, then the ReplaceActivationCode rewrite.
        if (licenseNotifications.PrimaryLicenseState?.Actions is not null)
            licenseNotifications.PrimaryLicenseState.Actions =
                filterReplaceActivationCodeActionIfNeeded(filterActionsIfNeeded(
                    licenseNotifications.PrimaryLicenseState, licenseNotifications.PrimaryLicenseState.Actions));

        return licenseNotifications;
    }

    private List<DetailedLicenseAction> filterReplaceActivationCodeActionIfNeeded(
        List<DetailedLicenseAction> actions)
    {
        // Expects at most one ReplaceActivationCode action, because SingleOrDefault throws
        // InvalidOperationException if it finds two.
        if (actions.SingleOrDefault(x => x.Type == DetailedLicenseActionType.ReplaceActivationCode) is not { } action)
            return actions;

        // The found action is removed and a new one appended, so it moves to the end of the list.
        // For example, with a connected status, [A, ReplaceActivationCode, B] becomes [A, B,
        // ChooseLicense].
        actions.Remove(action);
        if (_ucpConnectionStatusService.ConnectionStatus == UcpConnectionStatus.Connected)
        {
            actions.Add(DetailedLicenseAction.ChooseLicense);
            Trace.TraceMethodInfo(
                $"{DetailedLicenseActionType.ReplaceActivationCode} action was replaced with " +
                $"{DetailedLicenseAction.ChooseLicense}");
        }
        else
        {
            // When the status is anything other than Connected, the action is kept as a
            // ReplaceActivationCode, swapped for the shared
            // DetailedLicenseAction.ReplaceActivationCode instance.
            actions.Add(DetailedLicenseAction.ReplaceActivationCode);
            Trace.TraceMethodInfo(
                $"{DetailedLicenseActionType.ReplaceActivationCode} action was replaced with " +
                $"{DetailedLicenseAction.ReplaceActivationCode}");
        }

        return actions;
    }

    private List<DetailedLicenseAction> filterActionsIfNeeded(
        DetailedPrimaryLicenseState primaryLicenseState, List<DetailedLicenseAction> actions)
    {
        if (_productType != ProductType.Neptune)
            filterActions(DetailedLicenseActionType.DependsOnCondition, actions);

        // A null DetailedLicenseInfo does not match, so InAppActivation actions are kept in that
        // case.
        if (primaryLicenseState.DetailedLicenseInfo?.KeyType == KeyType.InAppSubscription)
            filterActions(DetailedLicenseActionType.InAppActivation, actions);

        return actions;
    }

    private void filterActions(DetailedLicenseActionType type, List<DetailedLicenseAction> actions)
    {
        // RemoveAll returns the number removed, and the trace is written only when that number is
        // above zero.
        var countFilteredActions = actions.RemoveAll(x => x.Type == type);
        if (countFilteredActions > 0)
            Trace.TraceMethodInfo($"{countFilteredActions} {type} actions was filtered");
    }
}
