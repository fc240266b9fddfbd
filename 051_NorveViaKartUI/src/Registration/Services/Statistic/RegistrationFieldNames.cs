/*
 * Field-name string constants for registration statistics. The string values, not the constant
 * names, are the keys. For example, IsConsentAccepted maps to subscriptionOptIn and State maps to
 * province, so renaming a constant leaves its key unchanged.
 */
namespace NorveVia.Kart.UI.Registration.Services.Statistic
{
    public static class RegistrationFieldNames
    {
        public const string FirstName = "firstName";
        public const string LastName = "lastName";
        public const string Email = "email";
        public const string IsConsentAccepted = "subscriptionOptIn";
        public const string ActivationCode = "activationCode";
        public const string Company = "companyName";
        public const string PCsNumber = "numOfPc";
        public const string Country = "country";
        public const string State = "province";
        public const string Phone = "phone";
    }
}
