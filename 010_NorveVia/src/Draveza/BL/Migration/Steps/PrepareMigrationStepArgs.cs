/*
 * Holds the migration scenario context and the resolved license reference used to prepare a
 * migration.
 */
using NorveVia.Kis.BL.Activation;
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.BL.Exceptions;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing;
using NorveVia.Platform.NativeInterop.Eka.CoreXmpp;
using NorveVia.Kis.BL.Migration.Exceptions;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.BL.Migration.Steps;

internal sealed class PrepareMigrationStepArgs(
    MigrationScenarioContext migrationContext,
    IResolvedLicenseReference resolvedLicenseReference)
{
    /// <summary>
    /// Only the constructor value goes through the null check, and the setter does not repeat it.
    /// </summary>
    public IResolvedLicenseReference ResolvedLicenseReference { get; set; } =
        resolvedLicenseReference.ArgumentIsNotNull();

    /// <summary>
    /// The context value also passes through ArgumentIsNotNull only at construction.
    /// </summary>
    public MigrationScenarioContext MigrationContext { get; set; } = migrationContext.ArgumentIsNotNull();
}
