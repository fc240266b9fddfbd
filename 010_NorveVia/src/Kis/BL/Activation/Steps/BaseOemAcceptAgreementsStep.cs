/*
 * Sets the acceptance flag for the current user on each given agreement, then moves the scenario
 * to ActivatePreinstalled. Agreements whose acceptance fact is unsupported are skipped. A failed
 * set is only traced, so the next step runs whatever happens to individual agreements.
 */
using System.Collections.Generic;
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Ioc;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.BL.Activation.Steps;

abstract class BaseOemAcceptAgreementsStep : ScenarioStepBase
{
    public required IScenarioStep ActivatePreinstalled { get; set; }

    // ReSharper disable once MemberCanBeProtected.Global
    protected void AcceptAgreementsAndExecuteNextStep(IEnumerable<AgreementType> agreementsToAccept)
    {
        AcceptAgreements(agreementsToAccept);

        // ActivatePreinstalled is required, but it is still checked so that an unset value fails
        // here.
        Controller.ExecuteStep(Guard.EnsureIsNotNull(ActivatePreinstalled));
    }

    /// <summary>
    /// For mentioned agreements it tells platform to set acceptance flag for the current user to true.
    /// </summary>
    private void AcceptAgreements(IEnumerable<AgreementType> agreements)
    {
        foreach (var agreement in agreements)
        {
            if (!Services.AgreementsManager.IsAcceptanceFactSupported(agreement))
            {
                Trace.TraceInformation($"Skip acceptance setting for agreement {agreement} " +
                    $"because acceptance fact is not supported.");
                continue;
            }
            if (!Services.AgreementsManager.SetAcceptanceSync(agreement, true))
            {
                Trace.TraceError($"Failed to register agreement acceptance fact: {agreement}");
            }
        }
    }
}
