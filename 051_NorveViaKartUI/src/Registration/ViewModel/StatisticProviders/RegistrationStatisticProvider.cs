/*
 * Builds lists of field ids for statistics, from the registration view model or from UserData.
 * Each method lists candidate ids in a fixed order, uses null for fields that do not qualify, and
 * drops the nulls with WhereNotNull. The result keeps the order firstName, lastName, email,
 * subscriptionOptIn and may be empty.
 */
using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Extensions.Strings;

namespace NorveVia.Kart.UI.Registration.ViewModel.StatisticProviders
{
    public static class RegistrationStatisticProvider
    {
        /// <summary>
        /// A text field counts as filled only when it is non-empty and valid; consent counts when
        /// accepted.
        /// </summary>
        public static List<string> GetFilledFieldIds(RegistrationViewModel registrationVm)
            => new List<string>
            {
                registrationVm.FirstName.IsNotNullOrEmpty() && registrationVm.IsFirstNameValid
                    ? "firstName"
                    : null,
                registrationVm.LastName.IsNotNullOrEmpty() && registrationVm.IsLastNameValid
                    ? "lastName"
                    : null,
                registrationVm.Email.IsNotNullOrEmpty() && registrationVm.IsEmailValid
                    ? "email"
                    : null,
                registrationVm.IsConsentAccepted ? "subscriptionOptIn" : null
            }
            .WhereNotNull()
            .ToList();

        /// <summary>
        /// Only emptiness decides here. A non-empty but invalid field goes to the invalid list, not
        /// to this one or the filled one, while unaccepted consent counts as unfilled.
        /// </summary>
        public static List<string> GetUnfilledFieldIds(RegistrationViewModel registrationVm)
            => new List<string>
            {
                registrationVm.FirstName.IsNullOrEmpty() ? "firstName" : null,
                registrationVm.LastName.IsNullOrEmpty() ? "lastName" : null,
                registrationVm.Email.IsNullOrEmpty() ? "email" : null,
                registrationVm.IsConsentAccepted ? null : "subscriptionOptIn"
            }
            .WhereNotNull()
            .ToList();

        /// <summary>
        /// Consent has no validity flag, so it never appears here. Example: FirstName "A" with
        /// IsFirstNameValid false gives [firstName].
        /// </summary>
        public static List<string> GetInvalidFieldIds(RegistrationViewModel registrationVm)
            => new List<string>
            {
                registrationVm.FirstName.IsNotNullOrEmpty() && !registrationVm.IsFirstNameValid
                    ? "firstName"
                    : null,
                registrationVm.LastName.IsNotNullOrEmpty() && !registrationVm.IsLastNameValid
                    ? "lastName"
                    : null,
                registrationVm.Email.IsNotNullOrEmpty() && !registrationVm.IsEmailValid
                    ? "email"
                    : null
            }
            .WhereNotNull()
            .ToList();

        /// <summary>
        /// UserData is checked with no validity flags and no consent, so only emptiness decides for
        /// the name and email fields.
        /// </summary>
        public static List<string> GetFilledFieldIds(UserData userData)
            => new List<string>
            {
                userData.FirstName.IsNotNullOrEmpty() ? "firstName" : null,
                userData.LastName.IsNotNullOrEmpty() ? "lastName" : null,
                userData.Email.IsNotNullOrEmpty() ? "email" : null
            }
            .WhereNotNull()
            .ToList();

        public static List<string> GetUnfilledFieldIds(UserData userData)
            => new List<string>
            {
                userData.FirstName.IsNullOrEmpty() ? "firstName" : null,
                userData.LastName.IsNullOrEmpty() ? "lastName" : null,
                userData.Email.IsNullOrEmpty() ? "email" : null
            }
            .WhereNotNull()
            .ToList();
    }
}
