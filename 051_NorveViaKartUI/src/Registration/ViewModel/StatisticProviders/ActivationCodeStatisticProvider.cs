/*
 * Sorts the single activation-code field into filled, unfilled or invalid id lists for statistics.
 * Each method builds a one-element list in which null means the condition is not met, then drops
 * the nulls.
 */
using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Extensions.Strings;

namespace NorveVia.Kart.UI.Registration.ViewModel.StatisticProviders;

public static class ActivationCodeStatisticProvider
{
    /// <summary>
    /// Counted as filled only when the code is non-empty and also valid. An empty code goes to the
    /// unfilled list, and a non-empty invalid one goes to the invalid list.
    /// </summary>
    public static List<string> GetFilledFieldIds(ActivationCodeViewModel activationCodeVm)
    {
        List<string?> filledFields =
        [
            activationCodeVm.ActivationCode.IsNotNullOrEmpty() && activationCodeVm.IsActivationCodeValid
                ? "activationCode"
                : null
        ]; 
        // The result is either empty or holds the single id "activationCode".
        return filledFields.WhereNotNull().ToList();
    }
    public static List<string> GetUnfilledFieldIds(ActivationCodeViewModel activationCodeVm)
    {
        List<string?> unfilledFields =
        [
            activationCodeVm.ActivationCode.IsNullOrEmpty() ? "activationCode" : null
        ];

        return unfilledFields.WhereNotNull().ToList();
    }
    
    public static List<string> GetInvalidFieldIds(ActivationCodeViewModel activationCodeVm)
    {
        List<string?> invalidFields =
        [
            activationCodeVm.ActivationCode.IsNotNullOrEmpty() && !activationCodeVm.IsActivationCodeValid
                ? "activationCode"
                : null
        ];

        return invalidFields.WhereNotNull().ToList();
    }
}
