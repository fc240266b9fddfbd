/*
 * Holds, for one DetailedLicenseStatus, the attribute instances that describe how it is shown: its
 * displayed status, regular and scheduled states and actions, optional display flags and
 * localization option sets. Status and DisplayedStatus must be given at initialization. Array
 * members default to empty arrays, so reading them needs no null check.
 */
using NorveVia.Kis.BL.Contracts.Account.Attributes;
using NorveVia.Kis.BL.Contracts.Account.Models;

namespace NorveVia.Kis.BL.Account.Services;

public sealed class DetailedLicenseStatusMetainfo
{
    public required DetailedLicenseStatus Status { get; init; }

    public required DisplayedLicenseStatusAttribute DisplayedStatus { get; init; }

    public BaseDetailedLicenseStatusAttribute[] RegularStates { get; init; } = [];

    public ScheduledDetailedLicenseStatusAttribute[] ScheduledStates { get; init; } = [];

    /// <summary>
    /// Unlike the other members, this one has a public setter, so it can be replaced after the
    /// object is created.
    /// </summary>
    public BaseDetailedLicenseActionAttribute[] RegularActions { get; set; } = [];

    public ScheduledDetailedLicenseActionAttribute[] ScheduledActions { get; init; } = [];

    /// <summary>
    /// The optional flag attributes that follow are nullable; a null value means that flag has no
    /// attribute.
    /// </summary>
    public ShowAutorenewalStatusAttribute? ShowAutorenewalStatus { get; init; }

    public ShowExpirationDateAttribute? ShowExpirationDate { get; init; }

    public ShowRemainingDaysAttribute? ShowRemainingDays { get; init; }

    public LicenseSharingInfoAttribute? LicenseSharingInfo { get; init; }

    public ShouldShowDeviceUsageAttribute? ShouldShowDeviceUsage { get; init; }

    public ShouldShowHelpAttribute? ShouldShowHelp { get; init; }

    public StatusWithCommunicationsAttribute? StatusWithCommunications { get; init; }

    public StatusLocOptionsAttribute[] StatusLocOptionsAttributes { get; init; } = [];

    public MasterStatusLocOptionsAttribute[] MasterStatusLocOptionsAttributes { get; init; } = [];

    public SubStatusLocOptionsAttribute[] SubStatusLocOptionsAttributes { get; init; } = [];

    public HasReservedLicenseLocOptionsAttribute[] HasReservedLicenseStatusLocOptionsAttributes { get; init; } = [];
}
