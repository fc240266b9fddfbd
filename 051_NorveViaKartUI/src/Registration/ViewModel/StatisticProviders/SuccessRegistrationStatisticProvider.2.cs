/*
 * Classifies the activation code field on the success screen as filled, unfilled or invalid,
 * returning at most one identifier per list. Each method builds a one-item candidate list and
 * removes a null entry with WhereNotNull.
 */
using System.Collections.Generic;

using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Extensions.Strings;


namespace NorveVia.Kart.UI.Registration.ViewModel.StatisticProviders;

public static class SuccessRegistrationStatisticProvider
{
    /// <summary>
    /// Filled requires a non-empty code that is also marked valid.
    /// </summary>
    public static List<string> GetFilledFieldIds(SuccessRegistrationViewModel successRegistrationVm)
    {
        var filledFields = new List<string>();
        filledFields.AddRange(new List<string?>
        {
            successRegistrationVm.ActivationCode.IsNotNullOrEmpty() && successRegistrationVm.IsActivationCodeValid ? "activationCode" : null,
        }.WhereNotNull());
        return filledFields;
    }

    /// <summary>
    /// Only an empty code counts as unfilled; validity is not checked here.
    /// </summary>
    public static List<string> GetUnfilledFieldIds(SuccessRegistrationViewModel successRegistrationVm)
    {
        var unfilledFields = new List<string>();
        unfilledFields.AddRange(new List<string?>
        {
            successRegistrationVm.ActivationCode.IsNullOrEmpty() ? "activationCode" : null,
        }.WhereNotNull());
        return unfilledFields;
    }

    /// <summary>
    /// For example, a non-empty code marked invalid leaves the filled and unfilled lists empty and
    /// puts activationCode here.
    /// </summary>
    public static List<string> GetInvalidFieldIds(SuccessRegistrationViewModel successRegistrationVm)
    {
        var invalidFields = new List<string>();
        invalidFields.AddRange(new List<string?>
        {
            successRegistrationVm.ActivationCode.IsNotNullOrEmpty() && successRegistrationVm.IsActivationCodeValid == false ? "activationCode" : null,
        }.WhereNotNull());
        return invalidFields;
    }
}
