/*
 * Decides whether a facade snapshot meets a set of restriction flags by asking every restrictor
 * whose CanApply overlaps those flags and combining their answers with AND. When no restrictor
 * applies, the result is true. The whole check holds the facade's SyncRoot, the same lock under
 * which the facade replaces its snapshot and AccountTypeLicenseRestrictor updates its cached
 * profile type, so neither changes halfway through a check.
 */
using NorveVia.Kis.BL.Account.Services.Restrictors;
using NorveVia.Kis.BL.Contracts.Account;
using NorveVia.Kis.BL.Contracts.Account.Attributes;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.BL.Account.Services;

/// <summary>
/// Provides common behavior for restrictor supervisors.
/// </summary>
public abstract class LicenseRestrictionsSupervisorBase : ILicenseRestrictionsSupervisor
{
    protected LicenseRestrictionsSupervisorBase(
        ILicenseManagerFacade licenseManagerFacade,
        ILicenseRestrictor[] restrictors)
    {
        _licenseManagerFacade = licenseManagerFacade;
        Restrictors = restrictors;

        // This is the same trace component that LicenseRestrictor uses, so supervisor and
        // restrictor logs appear together.
        Trace = ComponentTracer.Get(CoreTraceComponents.DetailedLicenseStateProvider);
    }

    public bool IsSatisfyRestrictions(LicenseRestriction restrictions, LicenseManagerFacadeState licenseManagerFacadeState)
    {
        lock (_licenseManagerFacade.SyncRoot)
        {
            ComponentTracer localTracer = Trace;
            // The state argument must not be null; only a missing ActiveLicense is handled here,
            // through `?.`.
            localTracer.TraceMethodStart(
                $"Primary license restrictions = [{restrictions}], licenseManagerFacadeState=[{licenseManagerFacadeState.ActiveLicense?.State}]");

            bool isSatisfy = true;

            foreach(ILicenseRestrictor restrictor in Restrictors)
            {
                if (restrictor.CanApply(restrictions))
                {
                    // `&=` does not stop early, so every applicable restrictor still runs after
                    // one answers false. For example, BUSINESS|HAS_NO_RESERVED asks both the
                    // account-type restrictor and the no-reserved restrictor.
                    isSatisfy &= restrictor.IsSatisfy(restrictions, licenseManagerFacadeState);
                }
            }

            localTracer.TraceMethodFinish(
                $"Primary license {(isSatisfy ? "does" : "doesn't")} satisfy restrictions = [{restrictions}], licenseManagerFacadeState=[{licenseManagerFacadeState.ActiveLicense?.State}]");

            return isSatisfy;
        }

    }

    public ILicenseRestrictor[] Restrictors { get; }

    private ComponentTracer Trace { get; }

    private readonly ILicenseManagerFacade _licenseManagerFacade;
}
