/*
 * Reports which personal registration fields are filled, unfilled or invalid, as string field
 * identifiers. One overload set reads a registration view model with validation flags, and another
 * reads UserData without them. Every method lists candidates, keeps an identifier or null per
 * field and filters out the nulls, preserving field order.
 */
using System.Collections.Generic;

using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Extensions.Strings;


namespace NorveVia.Kart.UI.Registration.ViewModel.StatisticProviders;

public static class RegistrationStatisticProvider
{
    /// <summary>
    /// Names and email count as filled only when non-empty and valid; the consent checkbox counts
    /// as filled when accepted.
    /// </summary>
    public static List<string> GetFilledFieldIds(RegistrationViewModel registrationVm)
    {
        var filledFields = new List<string>();
        filledFields.AddRange(new List<string?>
        {
            registrationVm.FirstName.IsNotNullOrEmpty() && registrationVm.IsFirstNameValid ? "firstName" : null,
            registrationVm.LastName.IsNotNullOrEmpty() && registrationVm.IsLastNameValid ? "lastName" : null,
            registrationVm.Email.IsNotNullOrEmpty() && registrationVm.IsEmailValid ? "email" : null,
            registrationVm.IsConsentAccepted ? "subscriptionOptIn" : null,
        }.WhereNotNull());
        return filledFields;
    }

    /// <summary>
    /// Empty text or unaccepted consent counts as unfilled, so a non-empty invalid email lands in
    /// neither this list nor the filled one.
    /// </summary>
    public static List<string> GetUnfilledFieldIds(RegistrationViewModel registrationVm)
    {
        var unfilledFields = new List<string>();
        unfilledFields.AddRange(new List<string?>
        {
            registrationVm.FirstName.IsNullOrEmpty() ? "firstName" : null,
            registrationVm.LastName.IsNullOrEmpty() ? "lastName" : null,
            registrationVm.Email.IsNullOrEmpty() ? "email" : null,
            registrationVm.IsConsentAccepted ? null : "subscriptionOptIn",
        }.WhereNotNull());
        return unfilledFields;
    }

    /// <summary>
    /// Consent has no validity state and is never reported; an empty field is unfilled rather than
    /// invalid even if its flag is false.
    /// </summary>
    public static List<string> GetInvalidFieldIds(RegistrationViewModel registrationVm)
    {
        var invalidFields = new List<string>();
        invalidFields.AddRange(new List<string?>
        {
            registrationVm.FirstName.IsNotNullOrEmpty() && registrationVm.IsFirstNameValid == false ? "firstName" : null,
            registrationVm.LastName.IsNotNullOrEmpty() && registrationVm.IsLastNameValid == false ? "lastName" : null,
            registrationVm.Email.IsNotNullOrEmpty() && registrationVm.IsEmailValid == false ? "email" : null,
        }.WhereNotNull());
        return invalidFields;
    }

    /// <summary>
    /// UserData has no validation flags, so any non-empty name or email counts as filled.
    /// </summary>
    public static List<string> GetFilledFieldIds(UserData userData)
    {
        var filledFields = new List<string>();
        filledFields.AddRange(new List<string?>
        {
            userData.FirstName.IsNotNullOrEmpty() ? "firstName" : null,
            userData.LastName.IsNotNullOrEmpty() ? "lastName" : null,
            userData.Email.IsNotNullOrEmpty() ? "email" : null,
        }.WhereNotNull());
        return filledFields;
    }

    /// <summary>
    /// These three fields mirror the filled overload, so each field appears in exactly one of the
    /// two lists.
    /// </summary>
    public static List<string> GetUnfilledFieldIds(UserData userData)
    {
        var unfilledFields = new List<string>();
        unfilledFields.AddRange(new List<string?>
        {
            userData.FirstName.IsNullOrEmpty() ? "firstName" : null,
            userData.LastName.IsNullOrEmpty() ? "lastName" : null,
            userData.Email.IsNullOrEmpty() ? "email" : null,
        }.WhereNotNull());
        return unfilledFields;
    }
}
