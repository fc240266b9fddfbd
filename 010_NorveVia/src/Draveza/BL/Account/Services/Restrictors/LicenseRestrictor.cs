/*
 * Base for restrictors: CanApply is true when the requested flags share at least one bit with
 * RestrictionsToResolve, and the supervisor uses it to choose which restrictors to consult.
 */
using NorveVia.Kis.BL.Account.Services;
using NorveVia.Kis.BL.Contracts.Account.Attributes;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.BL.Account.Services.Restrictors;

/// <see cref="LicenseRestrictor"/>.
public abstract class LicenseRestrictor : ILicenseRestrictor
{
    /// <see cref="ILicenseRestrictor.IsSatisfy(LicenseRestriction, LicenseManagerFacadeState)"/>.
    public abstract bool IsSatisfy(LicenseRestriction restrictions, LicenseManagerFacadeState licenseManagerFacadeState);

    /// <inheritdoc/>
    public bool CanApply(LicenseRestriction restriction) => (restriction & RestrictionsToResolve) != 0;

    /// <summary>
    /// Every restrictor traces under the same component as the supervisor base.
    /// </summary>
    protected ComponentTracer Trace { get; } = ComponentTracer.Get(CoreTraceComponents.DetailedLicenseStateProvider);

    /// <summary>
    /// Restrictions this restrictor can resolve.
    /// </summary>
    protected abstract LicenseRestriction RestrictionsToResolve { get; }
}
