/*
 * Builds the license notification data shown to the user. The primary state comes from the active
 * license and the registry's status metainfo, and the reserved state comes from the
 * reserved-license activation interop. For the primary state, ResolveState turns each metainfo
 * entry into one status attribute through ResolveBaseAttr, which filters by remaining days and
 * restrictions. ResolveState then prefers a scheduled status over a regular one, and
 * CollectActions merges regular and scheduled actions, keeping the first action of each type. The
 * class holds only its injected services and keeps no state between calls.
 */
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.BL.Contracts.Account.Attributes;
using NorveVia.Kis.BL.Contracts.Account.Enums;
using NorveVia.Kis.BL.Contracts.Account.Models;
using NorveVia.Kis.BL.Contracts.Account.Models.AdditionalInfo;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.Activation;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.BL.Account.Services;

/// <summary>
///     Provides access to detailed license status and license actions
/// </summary>
public sealed class DetailedLicenseNotificationBuilder : IDetailedLicenseNotificationBuilder
{
    /// <summary>
    /// Warnings and method traces from both builders go to this component's trace channel.
    /// </summary>
    private ComponentTracer Trace { get; } = ComponentTracer.Get(CoreTraceComponents.DetailedLicenseStateProvider);

    private readonly ILicenseRestrictionsSupervisor _licenseRestrictionsSupervisor;
    private readonly IDetailedLicenseStatusMetainfoRegistry _detailedLicenseStatusMetainfoRegistry;
    private readonly IBriefLicenseStateProvider _briefLicenseStateProvider;
    /// <summary>
    /// Queried on every Build call for the reserved license's result code, info and status.
    /// </summary>
    private readonly IReservedPortalLicenseActivation _reservedLicenseActivation;

    /// <summary>Constructor</summary>
    public DetailedLicenseNotificationBuilder(
        ILicenseRestrictionsSupervisor licenseRestrictionsSupervisor,
        IDetailedLicenseStatusMetainfoRegistry detailedLicenseStatusMetainfoRegistry,
        IBriefLicenseStateProvider briefLicenseStateProvider,
        IReservedPortalLicenseActivation reservedLicenseActivation)
    {
        _licenseRestrictionsSupervisor =
            Guard.EnsureArgumentIsNotNull(licenseRestrictionsSupervisor, nameof(licenseRestrictionsSupervisor));
        _detailedLicenseStatusMetainfoRegistry = Guard.EnsureArgumentIsNotNull(detailedLicenseStatusMetainfoRegistry,
            nameof(detailedLicenseStatusMetainfoRegistry));
        _briefLicenseStateProvider = Guard.EnsureArgumentIsNotNull(briefLicenseStateProvider,
            nameof(briefLicenseStateProvider));
        _reservedLicenseActivation = Guard.EnsureArgumentIsNotNull(reservedLicenseActivation,
            nameof(reservedLicenseActivation));
    }

    /// <inheritdoc />
    public LicenseStates Build(LicenseManagerFacadeState licenseManagerFacadeState)
    {
        // The two states are built independently, so LicenseStates may carry a null primary state,
        // a null reserved state, or both.
        DetailedPrimaryLicenseState? primaryState = BuildPrimaryDetailedState(licenseManagerFacadeState);
        DetailedReservedLicenseState? reservedState = BuildReservedDetailedState();
        return new LicenseStates(primaryState, reservedState);
    }

    /// <inheritdoc />
    public DetailedPrimaryLicenseState? BuildPrimaryDetailedState(LicenseManagerFacadeState licenseManagerFacadeState)
    {
        // The null-conditional also covers a null facade state, so both a missing facade and a
        // missing active license give null instead of throwing.
        if (licenseManagerFacadeState?.ActiveLicense is null)
        {
            Trace.TraceWarning($"Has no active license state so unable to build primary detailed state");
            return null;
        }

        // Null here means the registry had no metainfo for this license state, or no entry
        // produced a status attribute that passed its schedule and restrictions.
        DetailedLicenseStateSource? statusMeta = ResolveState(licenseManagerFacadeState.ActiveLicense.State,
            licenseManagerFacadeState);
        if (statusMeta is null)
            return null;

        DetailedLicenseStatusMetainfo metainfo = statusMeta.Metainfo.EnsureIsNotNull();
        BaseDetailedLicenseStatusAttribute status = statusMeta.Status;
        PrimaryLicenseState activeLicense = licenseManagerFacadeState.ActiveLicense;
        LicenseSharingInfoAttribute licenseSharingInfo = metainfo.LicenseSharingInfo.EnsureIsNotNull();

        // Severity comes from the chosen status attribute, but IsImportantNotification may use the
        // IPM brief severity instead (see NeedsAttention).
        DetailedPrimaryLicenseState detailedState = new()
        {
            Status = metainfo.Status,
            DisplayedStatus = metainfo.DisplayedStatus.DisplayedLicenseStatus,
            Actions = CollectActions(metainfo, licenseManagerFacadeState),
            Severity = status.Severity,
            IsImportantNotification = NeedsAttention(status.Severity),
            DetailedLicenseInfo = new DetailedLicenseInfo(licenseManagerFacadeState.ActiveLicense.Data),
            ShowAutorenewalStatus = IsSatisfyRestrictions(metainfo.ShowAutorenewalStatus, licenseManagerFacadeState),

            ExpirationDateArea = metainfo.ShowExpirationDate?.ProductArea ?? ProductArea.DRAVEZA,
            RemainingDaysArea = metainfo.ShowRemainingDays?.ProductArea ?? ProductArea.DRAVEZA,

            IsAbLicense = activeLicense?.Data?.IsAccountBased == true,
            IsTrialOptOut = activeLicense?.Data?.IsTrialOptOut == true,
            HasCommunication = metainfo.StatusWithCommunications is not null,
            ShouldShowHelp = IsSatisfyRestrictions(metainfo.ShouldShowHelp, licenseManagerFacadeState),
            CanShareLicense = licenseSharingInfo.CanShareLicense,
            LicenseSharingNotificationState = new LicenseSharingNotificationState()
            {
                Severity = licenseSharingInfo.Severity,
                StatusLocGroup = licenseSharingInfo.StatusLocGroup,
                ShouldShowDeviceUsage =
                    activeLicense?.Data?.IsAccountBased == true && metainfo.ShouldShowDeviceUsage is not null,
            },
        };

        return detailedState;
    }

    private DetailedReservedLicenseState? BuildReservedDetailedState()
    {
        // Any result other than sOk means there is no reserved license to describe, and info is
        // only read after success.
        ResultCode result = _reservedLicenseActivation.GetReservedLicenseInfo(out ReservedPortalLicenseInfo info);
        if (result != ResultCode.sOk)
        {
            // there is no state for reserved license
            return null;
        }

        // The mapping collapses values: ActivationScheduled is shown as Available, and any value
        // not listed becomes None.
        ReservedLicenseStatus licenseStatusRaw = _reservedLicenseActivation.GetLicenseStatus();
        // convert possible values to presentation contract
        DetailedReservedLicenseStatus status = licenseStatusRaw switch
        {
            ReservedLicenseStatus.Available => DetailedReservedLicenseStatus.Available,
            ReservedLicenseStatus.ActivationScheduled => DetailedReservedLicenseStatus.Available,
            ReservedLicenseStatus.ActivationFailed => DetailedReservedLicenseStatus.ActivationFailed,
            ReservedLicenseStatus.Expired => DetailedReservedLicenseStatus.Expired,
            _ => DetailedReservedLicenseStatus.None,
        };

        DetailedReservedLicenseState reservedLicenseState = new()
        {
            LicenseStatus = status,
            ProductTierId = info.ProductTier,
        };

        return reservedLicenseState;
    }

    /// <summary>
    /// An IPM brief state, when present, replaces the status severity entirely. For example, a
    /// Normal status severity with a non-normal IPM severity still counts as needing attention.
    /// </summary>
    private bool NeedsAttention(LicenseStateSeverity severity)
    {
        if (_briefLicenseStateProvider.GetIpmBriefState(out IpmBriefState? ipmBriefState))
        {
            Trace.TraceWarning($"Has ipm brief state, override severity");
            return !IsNormalOrInformative(ipmBriefState.Severity);
        }

        return !IsNormalOrInformative(severity);
    }

    private DetailedLicenseStateSource? ResolveState(LicenseState state, LicenseManagerFacadeState licenseManagerFacadeState)
    {
        // An empty registry result stops resolution early with null.
        DetailedLicenseStatusMetainfo[] statusesMeta = ResolveStatusesMetainfo(state);
        if (statusesMeta.Length == 0)
            return null;

        // Entries whose ResolveBaseAttr result is null are dropped, and the rest are sorted with
        // the highest severity first.
        List<DetailedLicenseStateSource> primaryDetailedLicenseStates = statusesMeta
            .Select(x => new DetailedLicenseStateSource(x, ResolveBaseAttr(x, licenseManagerFacadeState)))
            .Where(x => x.Status is not null)
            .OrderByDescending(x => x.Status.Severity)
            .ToList();

        // scheduled state has higher priority for the same severity
        DetailedLicenseStateSource? scheduledState =
            primaryDetailedLicenseStates.Find(x => x.Status is ScheduledDetailedLicenseStatusAttribute);
        // Find scans in descending severity order. It therefore returns the highest-severity
        // scheduled entry, and that entry is chosen over any regular entry whatever its severity.
        if (scheduledState is not null)
            return scheduledState;

        // If primaryDetailedLicenseStates is not empty, it should always contain one BaseDetailedLicenseStatusAttribute (one with the highest priority)
        Guard.Assert((primaryDetailedLicenseStates.Count <= 1), "More than one regular state was found");

        // Without a scheduled entry, at most one regular entry is expected; none yields null.
        return primaryDetailedLicenseStates.FirstOrDefault();
    }

    /// <summary>
    /// Span's ToArray always allocates, so callers get a fresh array rather than the registry's
    /// instance.
    /// </summary>
    private DetailedLicenseStatusMetainfo[] ResolveStatusesMetainfo(LicenseState licenseState) =>
        _detailedLicenseStatusMetainfoRegistry.GetStatusesMetainfo(licenseState).AsSpan().ToArray();

    private BaseDetailedLicenseStatusAttribute? ResolveBaseAttr(DetailedLicenseStatusMetainfo? metainfo,
        LicenseManagerFacadeState licenseManagerFacadeState)
    {
        // A scheduled state is kept only if the license's remaining days match its schedule and
        // its restrictions hold. A null metainfo or a null ScheduledStates list leaves this null,
        // which sends control to the regular-state branch.
        List<ScheduledDetailedLicenseStatusAttribute>? scheduledStates = metainfo?.ScheduledStates?
            .Where(x => DoesSatisfySchedule(x, licenseManagerFacadeState.ActiveLicense.EnsureIsNotNull()) &&
                        IsSatisfyRestrictions(x, licenseManagerFacadeState))
            .ToList();

        BaseDetailedLicenseStatusAttribute? baseDetailedLicenseStatusAttribute;
        // The pattern both checks for a non-empty list and binds its first element in one step.
        if (scheduledStates is {Count: >= 1} && scheduledStates[0] is var scheduledState)
        {
            Trace.TraceMethodInfo($"scheduledStates=({scheduledStates.Count})[{string.Join(",", scheduledStates)}]",
                nameof(BuildPrimaryDetailedState));

            // If scheduledStates is not empty, it should always contain only one element
            Guard.Assert(scheduledStates.Count == 1, "More than one scheduled state was found");
            baseDetailedLicenseStatusAttribute = scheduledState;
        }
        else
        {
            // If scheduledStates is empty, regularStates may be not empty
            if (metainfo?.RegularStates is null)
                return null;

            // Regular states are consulted only when no scheduled state matched, so a matching
            // schedule always shadows them.
            List<BaseDetailedLicenseStatusAttribute> regularStates = metainfo.RegularStates
                .Where(x => IsSatisfyRestrictions(x, licenseManagerFacadeState))
                .ToList();

            // If regularStates is not empty, it should always contain only one element
            Guard.Assert((regularStates.Count <= 1), "More than one scheduled state was found");

            // Null when no regular state passes its restrictions, which makes ResolveState drop
            // this metainfo entry.
            baseDetailedLicenseStatusAttribute = regularStates.FirstOrDefault();
        }

        return baseDetailedLicenseStatusAttribute;
    }

    internal static bool IsNormalOrInformative(LicenseStateSeverity severity) => severity is LicenseStateSeverity.Normal
        or LicenseStateSeverity.Informative;

    /// <summary>
    /// Only the license's RemainingDays decides whether a schedule applies.
    /// </summary>
    internal static bool DoesSatisfySchedule(IDetailedLicenseSchedule schedule, PrimaryLicenseState primaryLicenseState) =>
        schedule.DoesSatisfyRemainingDays(primaryLicenseState.Data.RemainingDays);

    /// <summary>
    /// A missing attribute counts as unsatisfied, so optional features stay off unless explicitly
    /// described.
    /// </summary>
    private bool IsSatisfyRestrictions<T>(T? attribute, LicenseManagerFacadeState licenseManagerFacadeState)
        where T : BaseRestrictionAttribute
        => (attribute is not null) &&
           _licenseRestrictionsSupervisor.IsSatisfyRestrictions(attribute.Restrictions, licenseManagerFacadeState);

    private List<DetailedLicenseAction> CollectActions(DetailedLicenseStatusMetainfo? metainfo,
        LicenseManagerFacadeState licenseManagerFacadeState)
    {
        // Missing metainfo or a missing action list yields an empty list instead of null, so the
        // merge below needs no null checks.
        List<DetailedLicenseAction> regular = metainfo?.RegularActions?
            .Where(x => IsSatisfyRestrictions(x, licenseManagerFacadeState))
            .ToList()
            .Select(ToAction)
            .ToList() ?? new List<DetailedLicenseAction>();

        // Scheduled actions use the same remaining-days and restriction test as scheduled states.
        List<DetailedLicenseAction> scheduled = metainfo?.ScheduledActions?
            .Where(x => DoesSatisfySchedule(x, licenseManagerFacadeState.ActiveLicense.EnsureIsNotNull()) &&
                        IsSatisfyRestrictions(x, licenseManagerFacadeState))
            .ToList()
            .Select(ToAction)
            .ToList() ?? new List<DetailedLicenseAction>();

        // Scheduled actions are appended after regular ones, so on a duplicate Type the regular
        // action wins.
        regular.AddRange(scheduled);

        List<DetailedLicenseAction> result = new List<DetailedLicenseAction>();

        // GroupBy keeps the order in which each key first appears. For example, regular [A, B]
        // plus scheduled [A, C] gives A (regular), B, C.
        result.AddRange(regular.GroupBy(x => x.Type).Select(x => x.First()));

        return result;
    }

    internal static DetailedLicenseAction ToAction(BaseDetailedLicenseActionAttribute action) =>
        DetailedLicenseAction.CreateAction(action);

    /// <summary>
    /// Status is declared non-null, but ResolveState builds these records from ResolveBaseAttr
    /// results that can be null and filters them out immediately after construction.
    /// </summary>
    private sealed record DetailedLicenseStateSource(
        DetailedLicenseStatusMetainfo Metainfo,
        BaseDetailedLicenseStatusAttribute Status);
}
