/*
 * Reports whether the activation code counts as filled, unfilled or invalid, as lists of field ids
 * for statistics. Each method builds a list of nullable ids, where null means the condition
 * failed, and copies only the non-null ones into the result.
 */
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Extensions.Strings;

namespace NorveVia.Kart.UI.Registration.ViewModel.StatisticProviders;

public static class ActivationCodeStatisticProvider
{
    public static List<string> GetFilledFieldIds(ActivationCodeViewModel activationCodeVm)
    {
        // A non-empty, valid code yields ["activationCode"]; an empty or invalid one yields an
        // empty list.
        var filledFields = new List<string?>
        {
            activationCodeVm.ActivationCode.IsNotNullOrEmpty() && activationCodeVm.IsActivationCodeValid
                ? "activationCode"
                : null
        };
        var result = new List<string>();
        result.AddRange(filledFields.WhereNotNull());
        return result;
    }

    public static List<string> GetUnfilledFieldIds(ActivationCodeViewModel activationCodeVm)
    {
        var unfilledFields = new List<string?>
        {
            activationCodeVm.ActivationCode.IsNullOrEmpty() ? "activationCode" : null
        };
        var result = new List<string>();
        result.AddRange(unfilledFields.WhereNotNull());
        return result;
    }

    public static List<string> GetInvalidFieldIds(ActivationCodeViewModel activationCodeVm)
    {
        // Only a non-empty code that fails validation is reported here; an empty code is counted
        // as unfilled instead.
        var invalidFields = new List<string?>
        {
            activationCodeVm.ActivationCode.IsNotNullOrEmpty() && !activationCodeVm.IsActivationCodeValid
                ? "activationCode"
                : null,
        };
        var result = new List<string>();
        result.AddRange(invalidFields.WhereNotNull());
        return result;
    }
}
