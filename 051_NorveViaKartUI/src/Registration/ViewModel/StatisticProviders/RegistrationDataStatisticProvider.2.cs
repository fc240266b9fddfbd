/*
 * Reports which registration data fields are filled, unfilled or invalid, as lists of string field
 * identifiers. Each method builds a fixed candidate list holding an identifier or null per field,
 * then drops the nulls with WhereNotNull, keeping field order.
 */
using System.Collections.Generic;

using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Extensions.Strings;


namespace NorveVia.Kart.UI.Registration.ViewModel.StatisticProviders;

public static class RegistrationDataStatisticProvider
{
    /// <summary>
    /// A field counts as filled only when it has a value and, for country and phone, also passes
    /// validation. So a set but invalid country appears in neither the filled nor the unfilled
    /// list, only in the invalid one.
    /// </summary>
    public static List<string> GetFilledFieldIds(RegistrationDataViewModel registrationDataVm)
    {
        var filledFields = new List<string>();
        filledFields.AddRange(new List<string?>
        {
            registrationDataVm.CompanyName.IsNotNullOrEmpty() ? "companyName" : null,
            registrationDataVm.PCsNumber.HasValue ? "numOfPc" : null,
            registrationDataVm.SelectedCountry.HasValue && registrationDataVm.IsCountryValid ? "country" : null,
            registrationDataVm.State.HasValue ? "province" : null,
            registrationDataVm.PhoneNumber.IsNotNullOrEmpty() && registrationDataVm.IsPhoneNumberValid ? "phone" : null,
        }.WhereNotNull());
        return filledFields;
    }

    /// <summary>
    /// Unfilled only checks for absence or emptiness, with no validity test, so the five fields
    /// split between this list and the filled or invalid ones.
    /// </summary>
    public static List<string> GetUnfilledFieldIds(RegistrationDataViewModel registrationDataVm)
    {
        var unfilledFields = new List<string>();
        unfilledFields.AddRange(new List<string?>
        {
            registrationDataVm.CompanyName.IsNullOrEmpty() ? "companyName" : null,
            registrationDataVm.PCsNumber.HasValue ? null : "numOfPc",
            registrationDataVm.SelectedCountry.HasValue ? null : "country",
            registrationDataVm.State.HasValue ? null : "province",
            registrationDataVm.PhoneNumber.IsNullOrEmpty() ? "phone" : null,
        }.WhereNotNull());
        return unfilledFields;
    }

    /// <summary>
    /// Only country and phone carry validity flags, so company name, PC count and province are
    /// never reported as invalid.
    /// </summary>
    public static List<string> GetInvalidFieldIds(RegistrationDataViewModel registrationDataVm)
    {
        var invalidFields = new List<string>();
        invalidFields.AddRange(new List<string?>
        {
            registrationDataVm.SelectedCountry.HasValue && registrationDataVm.IsCountryValid == false ? "country" : null,
            registrationDataVm.PhoneNumber.IsNotNullOrEmpty() && registrationDataVm.IsPhoneNumberValid == false ? "phone" : null,
        }.WhereNotNull());
        return invalidFields;
    }
}
