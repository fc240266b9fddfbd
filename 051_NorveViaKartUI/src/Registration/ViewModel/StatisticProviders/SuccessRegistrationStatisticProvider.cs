/*
 * Reports whether the single activationCode field is filled, unfilled or invalid, for statistics,
 * using the same list and WhereNotNull pattern. For any view model state, exactly one of the three
 * lists holds activationCode.
 */
using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Extensions.Strings;

namespace NorveVia.Kart.UI.Registration.ViewModel.StatisticProviders
{
    public static class SuccessRegistrationStatisticProvider
    {
        /// <summary>
        /// Example: a non-empty code with IsActivationCodeValid false is skipped here and listed by
        /// GetInvalidFieldIds instead.
        /// </summary>
        public static List<string> GetFilledFieldIds(SuccessRegistrationViewModel successRegistrationVm)
            => new List<string>
            {
                successRegistrationVm.ActivationCode.IsNotNullOrEmpty() && successRegistrationVm.IsActivationCodeValid
                    ? "activationCode"
                    : null
            }
            .WhereNotNull()
            .ToList();

        public static List<string> GetUnfilledFieldIds(SuccessRegistrationViewModel successRegistrationVm)
            => new List<string>
            {
                successRegistrationVm.ActivationCode.IsNullOrEmpty() ? "activationCode" : null
            }
            .WhereNotNull()
            .ToList();

        public static List<string> GetInvalidFieldIds(SuccessRegistrationViewModel successRegistrationVm)
            => new List<string>
            {
                successRegistrationVm.ActivationCode.IsNotNullOrEmpty() &&
                !successRegistrationVm.IsActivationCodeValid
                    ? "activationCode"
                    : null
            }
            .WhereNotNull()
            .ToList();
    }
}
