/*
 * Picks which UCP license the activation scenario should use. Execute stores the arguments and
 * builds a fresh candidate list from the requested licenses. Licenses are dropped when trial, beta
 * or active-license rules exclude them, or when they are no-slots licenses with no extend content,
 * and free licenses are dropped whenever a non-free one remains. The count of survivors then
 * chooses the branch: a trial, free or no-license step, activating a single license directly, or
 * reporting WaitingUser_NoLicense with this step as handler. The
 * IHybridActivationChooseLicenseHandler members then read the same _args and _licenses to list,
 * activate, refresh or switch to code or email entry.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Core.Enums;
using CheckInfo = NorveVia.Platform.NativeInterop.Eka.Bl.CheckInfo;
using LicenseType = NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.LicenseType;

namespace NorveVia.Kis.BL.Activation.Steps;

/// <summary>
/// Selects UCP license. <see cref="SelectLicenseFromUcpArgs"/>
/// </summary>
/// <inheritdoc cref="ScenarioStepBase"/>
/// <inheritdoc cref="IScenarioStep{SelectLicenseFromUcpArgs}"/>
/// <inheritdoc cref="IHybridActivationChooseLicenseHandler"/>
internal sealed class SelectLicenseFromUcpStep :
    ScenarioStepBase,
    IScenarioStep<SelectLicenseFromUcpArgs>,
    IHybridActivationChooseLicenseHandler
{
    /// <summary>
    /// Filtered candidates; null until Execute runs, which is how the handler's Activate and
    /// GetLicenses tell that no selection has happened yet and return false.
    /// </summary>
    private List<RequestedLicenseInfo>? _licenses;
    /// <summary>
    /// Arguments of the latest Execute call, read by the activation helpers and by every handler
    /// method.
    /// </summary>
    private SelectLicenseFromUcpArgs? _args;

    /// <summary>
    /// Activate and EnterActivationCode default to NoneScenarioStep placeholders, while
    /// ActivateFree, ActivateTrial and RefreshLicenses stay null and are checked with
    /// Guard.EnsureIsNotNull only when a branch uses them.
    /// </summary>
    public IScenarioStep<ILicenseReference> Activate { get; set; } = new NoneScenarioStep<ILicenseReference>();
    public IScenarioStep<IScenarioStep> EnterActivationCode { get; set; } = new NoneScenarioStep<IScenarioStep>();
    public IScenarioStep? ActivateFree { get; set; }
    public IScenarioStep? ActivateTrial { get; set; }
    public IScenarioStep? RefreshLicenses { get; set; }
    /// <summary>
    /// Target when no candidate survives filtering, and also from the automatic-activation error
    /// fallback when UCP was not connected automatically.
    /// </summary>
    public IScenarioStep NoLicense { get; set; } = new NoneScenarioStep();

    /// <inheritdoc />
    public void Execute(SelectLicenseFromUcpArgs args)
    {
        _args = Guard.EnsureArgumentIsNotNull(args);
        // A fresh list per run keeps candidates from an earlier Execute out; UpdateLicenses fills
        // it.
        _licenses = new List<RequestedLicenseInfo>();

        // With the opt-out flag the trial/free/single-license option flags are not consulted at
        // all.
        if (args.Options.HasFlags(UcpLicensesSelectionOptions.ActivateTrialOptOut))
        {
            ProcessTrialOpt();
        }
        else
        {
            ProcessLicenses();
        }
    }

    private void ProcessTrialOpt()
    {
        Guard.IsNotNull(_args);
        // Passing null as the active id means the "this is active license" exclusion cannot apply
        // on this path.
        UpdateLicenses(_args.Licenses.Licenses, null, _args.ExtendButtons);

        Guard.IsNotNull(_licenses);
        Trace.TraceInformation(
            $"Selecting UCP license from {_licenses.Count} available, CanEnterNewEmail={_args.EnterNewEmail is not null}");

        // Unlike ProcessLicenses, zero candidates go straight to NoLicense without trying trial or
        // free activation.
        switch (_licenses.Count)
        {
            case 0:
            {
                // No suitable license found. Switch user for activation.
                Controller.ExecuteStep(NoLicense);
                break;
            }
            // A single no-slots license falls to default, so the user is shown the list instead of
            // an activation attempt.
            case 1 when !_licenses[0].IsNoSlots:
            {
                // We've got single license. Let's pick it up.
                var license = _licenses[0];

                Trace.TraceInformation(
                    $"Pick up single {license.LicenseType} license {license.LicenseId}");

                // No error fallback is attached here, unlike an automatic pick through
                // ActivateLicense.
                ActivateTrialOptOut(license.LicenseId);
                break;
            }
            default:
            {
                // Passing this as the handler lets the UI call back into the
                // IHybridActivationChooseLicenseHandler members below.
                ReportState(HybridLicensingState.WaitingUser_NoLicense, this);
                break;
            }
        }
    }

    private void ProcessLicenses()
    {
        // Read before filtering because the active id both excludes that license from the list and
        // gates the trial, free and single-license branches.
        var (activeLicenseId, hasActiveFreeLicense) = GetInfoAboutActiveLicense();

        // Find out UCP licenses
        Guard.IsNotNull(_args);
        UpdateLicenses(_args.Licenses.Licenses, activeLicenseId, _args.ExtendButtons);

        var options = _args.Options;

        Guard.IsNotNull(_licenses);
        Trace.TraceInformation(
            $"Selecting UCP license from {_licenses.Count} available, " +
            $"Options={options}, CanEnterNewEmail={_args.EnterNewEmail is not null}, " +
            $"hasActiveFreeLicense={hasActiveFreeLicense}");

        switch (_licenses.Count)
        {
            case 0:
            {
                // Trial is allowed when nothing is active or the active license is free; e.g. an
                // active free key with ActivateTrial set runs the trial step.
                if (options.HasFlags(UcpLicensesSelectionOptions.ActivateTrial) && (!activeLicenseId.HasValue || hasActiveFreeLicense))
                {
                    // Activate trial.
                    Controller.ExecuteStep(Guard.EnsureIsNotNull(ActivateTrial));
                    break;
                }
                // Unlike trial, free activation needs no active license at all, so an already
                // active free key does not trigger it again.
                if (options.HasFlags(UcpLicensesSelectionOptions.ActivateFree) && !activeLicenseId.HasValue)
                {
                    // Activate free
                    Controller.ExecuteStep(Guard.EnsureIsNotNull(ActivateFree));
                    break;
                }
                // This flag activates free regardless of any active license.
                if (options.HasFlags(UcpLicensesSelectionOptions.ActivateFreeFromKFA))
                {
                    // Activate free
                    Controller.ExecuteStep(Guard.EnsureIsNotNull(ActivateFree));
                    break;
                }

                // No suitable license found. Switch user for activation.
                Controller.ExecuteStep(NoLicense);
                break;
            }
            // Auto-pick needs the option, no active license and a license with slots; any other
            // single-license case shows the list.
            case 1 when options.HasFlags(UcpLicensesSelectionOptions.ActivateSingleLicense) && !activeLicenseId.HasValue && !_licenses[0].IsNoSlots:
            {
                var license = _licenses[0];

                // A Trial or Free license counts as user-requested when its matching Activate
                // option is set; every other type is automatic. E.g. a single Trial with
                // ActivateTrial set gives false, so it proceeds even after a canceled scenario and
                // gets no error fallback.
                var isAutomaticActivation = license.LicenseType switch
                {
                    LicenseType.Trial => !options.HasFlags(UcpLicensesSelectionOptions.ActivateTrial),
                    LicenseType.Free => !options.HasFlags(UcpLicensesSelectionOptions.ActivateFree),
                    _ => true,
                };

                // Avoids auto-activating again right after the user canceled the previous
                // scenario.
                if (isAutomaticActivation && ExecutionContext.PreviousScenarioWasCanceled)
                {
                    Trace.TraceInformation("Skip pick up of single license because previous activation scenario was canceled");
                }
                else
                {
                    // We've got single license. Let's pick it up.
                    Trace.TraceInformation(
                        $"Pick up single {license.LicenseType} license {license.LicenseId}, " +
                        $"isAutomaticActivation={isAutomaticActivation}");

                    ActivateLicense(license.LicenseId, isAutomaticActivation);
                    break;
                }

                // Reached only on the skip path, so the user is asked to choose instead.
                goto default;
            }
            default:
            {
                ReportState(HybridLicensingState.WaitingUser_NoLicense, this);
                break;
            }
        }
    }

    /// <summary>
    /// Yields (null, false) when no key info exists or its type is Unknown.
    /// </summary>
    private (Guid? ActiveLicenseId, bool hasActiveFreeLicense) GetInfoAboutActiveLicense()
    {
        // To determine is there already active license or not.
        // So the only one free license will be highlighted.
        Guid? activeLicenseId = null;
        var hasActiveFreeLicense = false;
        // A null result and KeyType.Unknown both mean no active license, giving (null, false).
        var license = ((CheckInfo?)Services.LicenseInfoProvider.GetLicenseInfo())?.KeyInfo;
        if (license is not null && license.Type != KeyType.Unknown)
        {
            // The id comes from the key's ticket and is compared with requested LicenseId values
            // during filtering.
            activeLicenseId = license.Id.TicketId.LicenseId;
            if (license.Type == KeyType.Free)
            {
                hasActiveFreeLicense = true;
            }
        }

        return (activeLicenseId, hasActiveFreeLicense);
    }

    private void UpdateLicenses(IList<RequestedLicenseInfo> licenses, Guid? activeLicenseId, IList<ExtendLicenseContent> extendContents)
    {
        // General exclusions are checked before the no-slots rule, and each dropped license is
        // logged with its reason.
        foreach (var license in licenses)
        {
            if (ExcludeLicenseFromSelection(license, activeLicenseId, out var exclusionReason))
            {
                Trace.TraceInformation(
                    $"License {license.LicenseId} ({license.LicenseType}) is excluded from selection: {exclusionReason}");
            }
            else if (ExcludeNoSlotsLicenseFromSelection(license, extendContents))
            {
                Trace.TraceInformation($"No slots License {license.LicenseId} ({license.LicenseType}) is excluded from selection");
            }
            else
            {
                // Survivors keep the request order, so _licenses[0] is the first license that
                // passed both checks.
                Guard.EnsureIsNotNull(_licenses).Add(license);
            }
        }

        // Now remove free licenses if more than one license left and we have to skip free licenses
        RemoveFreeLicensesIfRequired();
    }

    private void ActivateLicense(Guid licenseId, bool isAutomaticActivation)
    {
        // The reference pairs the chosen id with the requester from the arguments and asks for
        // confirmation of a tier change.
        var licenseReference = new UcpLicenseReference(licenseId, Guard.EnsureIsNotNull(_args).Licenses.Requester.Value)
        {
            ChangeTierConfirmationNeeded = true,
        };
        // The fallback is attached only while no automatic selection has failed in this context,
        // so a later automatic failure does not run it again.
        if (isAutomaticActivation && !ExecutionContext.IsAutomaticLicenseSelectionFailed)
        {
            licenseReference.ActivationErrorFallbackAction = () =>
            {
                // Set first so later ActivateLicense calls in this context skip attaching a
                // fallback.
                ExecutionContext.IsAutomaticLicenseSelectionFailed = true;

                // When UCP was connected automatically the whole scenario is canceled; otherwise
                // control moves to NoLicense.
                if (ExecutionContext.IsUcpConnectedAutomatically)
                {
                    Controller.Cancel();
                }
                else
                {
                    Controller.ExecuteStep(NoLicense);
                }
            };
        }

        // Shared by the automatic single-license branch and the handler's Activate, which passes
        // false and so never gets the fallback.
        Controller.ExecuteStep(Activate, licenseReference);
    }

    private void ActivateTrialOptOut(Guid licenseId)
    {
        // Built like the one in ActivateLicense but never given an error fallback.
        var licenseReference = new UcpLicenseReference(licenseId, Guard.EnsureIsNotNull(_args).Licenses.Requester.Value)
        {
            ChangeTierConfirmationNeeded = true,
        };

        Controller.ExecuteStep(Activate, licenseReference);
    }

    /// <summary>
    /// License could be excluded from selection if it doesn't makes sense to offer for activation, e.g. license type
    /// FREE/TRIAL, but the SPC type is different.
    /// </summary>
  private bool ExcludeLicenseFromSelection(
    RequestedLicenseInfo license,
    [MaybeNullWhen(false)]Guid? activeLicenseId,
        [MaybeNullWhen(false)] out string exclusionReason)
    {
        // Type rules first: a trial that is not account-based is dropped once the trial period is
        // over, and beta licenses are dropped in release environments.
        switch (license.LicenseType)
        {
            case LicenseType.Trial when !license.IsAccountBased && Services.IsTrialPeriodOver():
            {
                exclusionReason = "trial period is over";
                return true;
            }
            case LicenseType.Beta when Services.ProductEnvironment.IsRelease:
            {
                exclusionReason = "valid only for beta";
                return true;
            }
        }

        // Don't allow to switch to License which was already activated/been active.
        if (activeLicenseId.HasValue && (license.LicenseId == activeLicenseId.GetValueOrDefault()))
        {
            exclusionReason = "this is active license";
            return true;
        }

        // The reason is null only when false is returned, matching the MaybeNullWhen(false)
        // contract.
        exclusionReason = null;
        return false;
    }

    /// <summary>
    /// License could be excluded from selection if no-slots license is missing in scenario arguments.
    /// </summary>
    private bool ExcludeNoSlotsLicenseFromSelection(RequestedLicenseInfo license, IList<ExtendLicenseContent> extendContents)
    {
        // A no-slots license survives only if some ExtendButtons entry has its LicenseId; e.g.
        // no-slots license X with entries only for Y is dropped.
        var noSlotsWithoutContent = license.IsNoSlots && !extendContents.Any(c => c.LicenseId == license.LicenseId);

        if (noSlotsWithoutContent)
        {
            Trace.TraceInformation($"Content for {license.LicenseId} is missed");
        }

        return noSlotsWithoutContent;
    }

    #region IHybridActivationChooseLicenseHandler

    /// <inheritdoc />
    bool IHybridActivationChooseLicenseHandler.Activate(Guid licenseId)
    {
        // Non-null only after Execute; the id is not checked against the filtered list.
        if (_licenses is not null)
        {
            // A choice made through the handler is treated as a user selection, so no error
            // fallback is attached.
            ActivateLicense(licenseId, false);

            return true;
        }

        return false;
    }

    /// <inheritdoc />
    bool IHybridActivationChooseLicenseHandler.GetLicenses(
        [MaybeNullWhen(false)]out IList<RequestedLicenseInfo>? licenses,
        out bool hasValidBuiltinLicense,
        out Guid? reservedLicenseId)
    {
        // Stays null even on success when no reserved license info is available.
        reservedLicenseId = default;

        if (_licenses is not null)
        {
            // ToArray hands out a snapshot, so callers cannot change the step's own list.
            licenses = _licenses.ToArray();
            // Set true whenever the list exists, without looking at its contents.
            hasValidBuiltinLicense = true;

            // The reserved id is taken only when the service reports sOk.
            if (Services.ReservedPortalLicenseActivation.GetReservedLicenseInfo(out var reservedLicenseInfo) == ResultCode.sOk)
            {
                reservedLicenseId = reservedLicenseInfo.LicenseId;
            }

            return true;
        }

        licenses = null;
        hasValidBuiltinLicense = false;

        return false;
    }

    /// <inheritdoc />
    bool IHybridActivationChooseLicenseHandler.EnterActivationCode()
    {
        // The refresh step is passed as the argument of the activation-code step.
        Controller.ExecuteStep(EnterActivationCode, GetRefreshStep());
        return true;
    }

    /// <inheritdoc />
    bool IHybridActivationChooseLicenseHandler.CanEnterNewEmail() => Guard.EnsureIsNotNull(_args).EnterNewEmail is not null;

    /// <inheritdoc />
    bool IHybridActivationChooseLicenseHandler.EnterNewEmail()
    {
        Guard.IsNotNull(_args);

        // The email step is optional in the arguments; its absence gives false, matching
        // CanEnterNewEmail.
        if (_args.EnterNewEmail == null)
        {
            Trace.TraceError("EnterNewEmail is not available");
            return false;
        }

        Controller.ExecuteStep(_args.EnterNewEmail);
        return true;
    }

    /// <inheritdoc />
    Option<ExtendApplicationButtonSettings> IHybridActivationChooseLicenseHandler.GetExtendButtonContent(Guid licenseId)
    {
        // First entry with a matching LicenseId wins; no match or an empty list gives None.
        if (Guard.EnsureIsNotNull(_args).ExtendButtons.Count > 0)
        {
            foreach (var content in _args.ExtendButtons)
            {
                if (content.LicenseId == licenseId)
                {
                    return Option.FromReference(content.Content);
                }
            }
        }

        return Option.None<ExtendApplicationButtonSettings>();
    }

    bool IHybridActivationChooseLicenseHandler.RefreshLicenses()
    {
        Controller.ExecuteStep(GetRefreshStep());
        return true;
    }

    private void RemoveFreeLicensesIfRequired()
    {
        Guard.IsNotNull(_licenses);

        // Free licenses go only when at least one non-free remains; e.g. [Free, Paid] becomes
        // [Paid] while [Free, Free] is kept.
        var anyNonFreeLicense = _licenses.Any(license => license.LicenseType is not LicenseType.Free);
        if (anyNonFreeLicense)
        {
            var anyFreeLicense = _licenses.Any(license => license.LicenseType is LicenseType.Free);
            if (anyFreeLicense)
            {
                Trace.TraceInformation("Removing all free licenses because non free license exists");
                _licenses.RemoveAll(license => license.LicenseType is LicenseType.Free);
            }
        }
    }

    #endregion

    private IScenarioStep GetRefreshStep()
    {
        // The refresh step from the arguments takes priority over the property; the guard covers
        // both being null.
        return Guard.EnsureIsNotNull(Guard.EnsureIsNotNull(_args).RefreshLicenses ?? RefreshLicenses);
    }
}
