/*
 * Reports which registration-data fields are filled, unfilled or invalid, as lists of string ids.
 * Ids keep the fixed order company, seat count, country, state, phone. Each method puts null where
 * a field does not match, then filters the nulls out, so every list holds between zero and its
 * candidate count of ids.
 */
using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Extensions.Strings;

namespace NorveVia.Kart.UI.Registration.ViewModel.StatisticProviders;

public static class RegistrationDataStatisticProvider
{
    public static List<string> GetFilledFieldIds(RegistrationDataViewModel registrationDataVm)
    {
        List<string?> filledFields =
        [
            registrationDataVm.CompanyName.IsNotNullOrEmpty() ? "companyName" : null,
            registrationDataVm.PCsNumber is not null ? "numOfPc" : null,
            registrationDataVm is { SelectedCountry: not null, IsCountryValid: true } ? "country" : null,
            registrationDataVm.State is not null ? "province" : null,
            registrationDataVm.PhoneNumber.IsNotNullOrEmpty() && registrationDataVm.IsPhoneNumberValid
                ? "phone"
                : null
        ];
        return filledFields.WhereNotNull().ToList();
    }

    public static List<string> GetUnfilledFieldIds(RegistrationDataViewModel registrationDataVm)
    {
        // These checks look only at presence, not validity or visibility. A phone cleared because
        // its country hides the field still appears here as "phone", even though
        // IsPhoneNumberValid is then true.
        List<string?> unfilledFields =
        [
            registrationDataVm.CompanyName.IsNullOrEmpty() ? "companyName" : null,
            registrationDataVm.PCsNumber is null ? "numOfPc" : null,
            registrationDataVm.SelectedCountry is null ? "country" : null,
            registrationDataVm.State is null ? "province" : null,
            registrationDataVm.PhoneNumber.IsNullOrEmpty() ? "phone" : null
        ];

        return unfilledFields.WhereNotNull().ToList();
    }
    
    public static List<string> GetInvalidFieldIds(RegistrationDataViewModel registrationDataVm)
    {
        // Only country and phone can be invalid. Company, seat count and state are reported only
        // as filled or unfilled.
        List<string?> invalidFields =
        [
            registrationDataVm is { SelectedCountry: not null, IsCountryValid: false }
                ? "country"
                : null,
            registrationDataVm.PhoneNumber.IsNotNullOrEmpty() && !registrationDataVm.IsPhoneNumberValid
                ? "phone"
                : null
        ];

        return invalidFields.WhereNotNull().ToList();
    }
}
