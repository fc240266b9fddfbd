/*
 * Walks the user through the migration agreements one at a time, keeping them in a linked list
 * sorted by GetAgreementOrder. Execute must run first: it stores the license reference, loads the
 * agreements to accept and shows the first one. Accept, Skip and Back then move a current node
 * through the list, setting each agreement's Accepted flag and reporting a UI state for the node
 * now shown. Once the user moves past the last node, every agreement is recorded in the migration
 * context and control passes to PrepareMigrationStep, through a UCP disconnect first if a
 * MyDaldario agreement stayed unaccepted. Leave and RejectMigration hand control to
 * RejectMigrationStep or cancel the scenario.
 */
namespace NorveVia.Kis.BL.Migration.Steps;

using NorveVia.Kis.BL.Activation;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.BL.Migration.Evidences;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using NorveVia.Platform.NativeInterop.Eka.CoreXmpp;

internal sealed class AgreementsStep : BaseMigrationStep, IHybridActivationSkippableAgreementAcceptanceHandler, IScenarioStep<IResolvedLicenseReference>
{
    /// <summary>
    /// Rebuilt from scratch on each Execute, so running the step again does not append duplicates.
    /// </summary>
    private LinkedList<MigrationAgreement> _agreements = [];
    /// <summary>
    /// Null until Execute shows a first agreement. Running past the end does not change it, so it
    /// keeps pointing at the last shown node.
    /// </summary>
    private LinkedListNode<MigrationAgreement>? _currentAgreement;

    /// <summary>
    /// Set by Execute; the Guard calls in Leave, RejectMigration, IsAccountBasedLicense and
    /// ToNextStep rely on Execute having run.
    /// </summary>
    private IResolvedLicenseReference? _licenseReference;

    /// <summary>
    /// Target of ToNextStep once the last agreement has been handled.
    /// </summary>
    [Description("Done")]
    public required PrepareMigrationStep PrepareMigrationStep { get; init; }

    /// <summary>
    /// Optional. When set, Leave routes to it instead of cancelling, and RejectMigration requires
    /// it to be non-null.
    /// </summary>
    public IScenarioStep<IResolvedLicenseReference>? RejectMigrationStep { get; set; }

    protected override HybridLicensingState State => HybridLicensingState.MigrationAcceptAgreements;

    /// <summary>
    /// On the last node Next is null, so ShowAgreement takes its finishing branch instead of
    /// showing another agreement.
    /// </summary>
    public bool Accept()
    {
        Guard.IsNotNull(_currentAgreement);

        ContextBoundStep.Trace.TraceInformation($"{_currentAgreement.Value.Type} was accepted");
        _currentAgreement.Value.Accepted = true;
        return ShowAgreement(_currentAgreement.Next);
    }

    public bool CanBack() => _currentAgreement?.Previous != null;

    /// <summary>
    /// The previous agreement's flag is cleared before it is shown again, so the user must decide
    /// on it anew; the flag of the node being left keeps whatever value it had.
    /// </summary>
    public bool Back()
    {
        if (_currentAgreement?.Previous == null)
        {
            ContextBoundStep.Trace.TraceError("No previous agreement");
            Guard.Fail("Previous step not exists");
            return false;
        }

        _currentAgreement.Previous.Value.Accepted = false;
        ShowAgreement(_currentAgreement.Previous);
        return true;
    }

    /// <summary>
    /// Returns false with a null or empty path, including when no agreement has been shown yet.
    /// </summary>
    public bool GetAgreementPath([MaybeNullWhen(false)] out string agreementPath)
    {
        var path = _currentAgreement?.Value?.Path;
        agreementPath = path;
        return !string.IsNullOrEmpty(path);
    }

    public bool Leave()
    {
        { // Log
            ContextBoundStep.Trace.TraceInformation(
                $"Leave from {Guard.EnsureIsNotNull(_currentAgreement).Value.Type} agreement");
        }

        var rejectMigrationStep = RejectMigrationStep;
        if (rejectMigrationStep != null)
        {
            // A set RejectMigrationStep is only expected in the preinstalled-migration scenario.
            Guard.Assert(IsPreinstalledMigration());
            Controller.ExecuteStep(
                rejectMigrationStep, Guard.EnsureIsNotNull(_licenseReference));
            return true;
        }

        // Cancel scenario. Just cancel, do not call state off.
        SendUcpActivationStateChanged(LicenseProcessingState.LicenseValidationCancelled);
        Controller.Cancel();
        return true;
    }

    /// <summary>
    /// Eula can never be skipped, and MyDaldario cannot be skipped when the license is account
    /// based. For example, MyDaldario with a non-account-based key gives true, and License,
    /// Antispam and PrivacyPolicy always give true.
    /// </summary>
    public bool CanSkip()
    {
        // doesn't make sense for accept Ak EULA
        var currentStep = Guard.EnsureIsNotNull(_currentAgreement).Value.Type;
        return currentStep switch
        {
            MigrationAgreementType.MyDaldario when IsAccountBasedLicense => false,
            MigrationAgreementType.Eula => false,
            _ => true
        };
    }

    public bool Skip()
    {
        if (!CanSkip())
        {
            Guard.Fail("Contract violation: Skip must not be invoked for AB license");
        }

        Guard.IsNotNull(_currentAgreement);
        ContextBoundStep.Trace.TraceInformation($"Skip {_currentAgreement.Value.Type} agreement");

        // A skipped agreement counts as not accepted, so a skipped MyDaldario leads to the UCP
        // disconnect at the end.
        _currentAgreement.Value.Accepted = false;
        return ShowAgreement(_currentAgreement.Next);
    }

    public bool CanRejectMigration()
        => IsPreinstalledMigration()
            || IsReservedPortalActivation()
            || IsDowngradeTrialToFree()
            || IsReceiveCodeFromUcp();

    /// <summary>
    /// The license reference is marked as not accepted for migration before RejectMigrationStep
    /// receives it.
    /// </summary>
    public bool RejectMigration()
    {
        var canRejectMigration = CanRejectMigration();
        Guard.Assert(canRejectMigration, $"Unexpected scenario {ExecutionContext.ActivationContext.Scenario} flow");

        ContextBoundStep.Trace.TraceInformation("Reject migration on agreements");
        SendUcpActivationStateChanged(LicenseProcessingState.LicenseValidationCancelled);

        Guard.IsNotNull(_licenseReference);

        _licenseReference.MigrationAccepted = false;
        Controller.ExecuteStep(
            Guard.EnsureIsNotNull(RejectMigrationStep),
            _licenseReference);
        return true;
    }

    public void Execute(IResolvedLicenseReference resolvedLicenseReference)
    {
        Guard.ArgumentIsNotNull(resolvedLicenseReference);
        _licenseReference = resolvedLicenseReference;

        _agreements = [];
        // The agreement order is computed while the foreach enumerates, so an unknown agreement
        // type throws from GetAgreementOrder at that point.
        IOrderedEnumerable<MigrationAgreement> agreementsToAccept = Services.MigrationInfoProvider
                                                                           .GetAgreementsToAccept(
                                                                               MigrationContext.LicenseToInstall,
                                                                               ExecutionContext.BrinenoAcceptanceInfo)
                                                                           .OrderBy(
                                                                               GetAgreementOrder);
        foreach (MigrationAgreement agreement in agreementsToAccept)
        {
            _agreements.AddLast(new LinkedListNode<MigrationAgreement>(agreement));
        }

        // With no agreements, First is null and the sequence finishes straight away.
        ShowAgreement(
            _agreements.First);
    }

    /// <summary>
    /// Casts LicenseInfo to CheckInfo, so a license info of another type throws
    /// InvalidCastException here.
    /// </summary>
    private bool IsAccountBasedLicense
    {
        get
        {
            var licenseReference = Guard.EnsureIsNotNull(_licenseReference);
            return ((NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.CheckInfo)licenseReference.LicenseInfo).KeyInfo.IsAccountBased;
        }
    }

    private bool ShowAgreement(LinkedListNode<MigrationAgreement>? nextAgreement)
    {
        // Reached after Accept or Skip on the last node, or when the list is empty.
        if (nextAgreement == null)
        {
            ContextBoundStep.Trace.TraceInformation("No next agreement");
            var myKAgreementWereRejected = false;
            // Every agreement, accepted or not, is added to ShowedAgreements.
            foreach (MigrationAgreement agreement in _agreements)
            {
                MigrationContext.ShowedAgreements.Add(agreement);
                if (agreement.Type == MigrationAgreementType.MyDaldario && !agreement.Accepted)
                {
                    myKAgreementWereRejected = true;
                }
            }

            if (myKAgreementWereRejected)
            {
                ContextBoundStep.Trace.TraceInformation(
                    "MyK agreement was rejected but license is not account based");
                // ToNextStep is handed to the disconnect as a callback instead of being called
                // here.
                Services.StartUcpDisconnect(ExecutionContext, ReportState, ToNextStep);
            }
            else
            {
                ToNextStep();
            }

            return true;
        }

        // MyDaldario maps to one of two states depending on whether the license is account based;
        // any other unknown type throws.
        HybridLicensingState state = nextAgreement.Value.Type switch
        {
            MigrationAgreementType.License => HybridLicensingState.MigrationAcceptLicense,
            MigrationAgreementType.Eula => HybridLicensingState.MigrationAcceptMigrationEula,
            MigrationAgreementType.AntispamAgreement => HybridLicensingState.MigrationAcceptAntispam,
            MigrationAgreementType.PrivacyPolicyAgreement => HybridLicensingState.MigrationAcceptPrivacy,
            MigrationAgreementType.MyDaldario =>
                IsAccountBasedLicense
                    ? HybridLicensingState.MigrationAcceptMyDaldarioAccountBased
                    : HybridLicensingState.MigrationAcceptMyDaldarioNonAccountBased,
            _ => throw new ArgumentOutOfRangeException(nameof(nextAgreement), nextAgreement.Value.Type, "Invalid migration agreement value")
        };

        SendUcpActivationStateChanged(LicenseProcessingState.AgreeWithLicenseAgreement);
        // The current node is set before ReportState, so handlers that call back into
        // GetAgreementPath or CanSkip see the new agreement.
        _currentAgreement = nextAgreement;
        ReportState(state, this);

        return true;
    }

    private void ToNextStep()
        => Controller.ExecuteStep(
            PrepareMigrationStep,
            new PrepareMigrationStepArgs(MigrationContext, Guard.EnsureIsNotNull(_licenseReference)));

    /// <summary>
    /// Sort keys for OrderBy: License 0, Eula 1, MyDaldario 2, Antispam 3, PrivacyPolicy 4. Input
    /// {Privacy, License, MyDaldario} therefore shows License, MyDaldario, Privacy.
    /// </summary>
    private static int GetAgreementOrder(MigrationAgreement agreement) =>
        agreement.Type switch
        {
            MigrationAgreementType.License => 0,
            MigrationAgreementType.Eula => 1,
            MigrationAgreementType.MyDaldario => 2,
            MigrationAgreementType.AntispamAgreement => 3,
            MigrationAgreementType.PrivacyPolicyAgreement => 4,
            _ => throw new ArgumentOutOfRangeException(nameof(agreement), agreement.Type, "Invalid migration agreement value")
        };
}
