/*
 * Combines the accepted agreement list with whether the active license is account-based to yield
 * one Brineno agreement variant, so callers check a single value instead of two sources.
 */
namespace NorveVia.Platform.UI.Shell.Agreements.Services;

using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Framework.Guards;
using System.Collections.Generic;

public sealed class BrinenoAgreementsManager
{
    private readonly AgreementsManager _agreementsManager;
    private readonly IActiveLicenseStateProvider _activeLicenseStateProvider;

    public BrinenoAgreementsManager(AgreementsManager agreementsManager, IActiveLicenseStateProvider activeLicenseStateProvider)
    {
        agreementsManager.ArgumentIsNotNull();
        activeLicenseStateProvider.ArgumentIsNotNull();

        _agreementsManager = agreementsManager;
        _activeLicenseStateProvider = activeLicenseStateProvider;
    }

    /// <summary>
    ///     Получение принятого согласия КПЦ.
    /// </summary>
    /// <returns>Согласия КПЦ.</returns>
    public BrinenoAgreementType GetAcceptedBrinenoAgreementType(List<AgreementType>? acceptedAgrements = null)
    {
        // A caller that already holds the accepted list can pass it and skip a second query; null
        // falls back to the manager, and an empty list ends in None.
        acceptedAgrements ??= _agreementsManager.GetAllAcceptedAgreements();
        var allBrinenoNonAccountBasedIncluded = acceptedAgrements.Contains(AgreementType.ProtectHealth_BrinenoNonAB);

        var isAccountBased = _activeLicenseStateProvider.IsAccountBased;

        if (allBrinenoNonAccountBasedIncluded)
        {
            // For example, a list containing ProtectHealth_BrinenoNonAB on an account-based
            // license gives BrinenoAndKesAb; on any other license it gives CurrentBrineno.
            return isAccountBased ? BrinenoAgreementType.BrinenoAndKesAb : BrinenoAgreementType.CurrentBrineno;
        }

        return BrinenoAgreementType.None;
    }
}
