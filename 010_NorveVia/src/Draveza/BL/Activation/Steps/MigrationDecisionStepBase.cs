/*
 * Base for decision steps that take a resolved license reference and hand it on to one of three
 * successors: Activate or Migrate, which receive the reference, or Reject, which receives nothing.
 * Derived classes supply Execute. The reference starts as a NoneLicenseReference, so it is never
 * null before Execute runs.
 */
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.CoreXmpp;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;

namespace NorveVia.Kis.BL.Activation.Steps;

internal abstract class MigrationDecisionStepBase : ScenarioStepBase, IScenarioStep<IResolvedLicenseReference>
{
    protected IResolvedLicenseReference _licenseReference = new NoneLicenseReference();

    public abstract void Execute(IResolvedLicenseReference licenseReference);

    public required IScenarioStep<IResolvedLicenseReference> Activate { get; set; }

    public required IScenarioStep<IResolvedLicenseReference> Migrate { get; set; }

    [DotSecondaryBranch]
    public required IScenarioStep Reject { get; set; }
}
