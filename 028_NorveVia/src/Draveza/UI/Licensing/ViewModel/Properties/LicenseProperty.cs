/*
 * Keys for the license properties a licence view can show, numbered implicitly from
 * LicenseRemainingDays at 0, with Activation as the only member given an explicit value.
 */
namespace NorveVia.Kis.UI.Licensing.ViewModel.Properties
{
    public enum LicenseProperty
    {
        LicenseRemainingDays,
        LicenseNumber,
        LicenseType,
        LicenseState,
        LicenseInstallationDate,
        LicenseActivationStoringDate,
        LicenseActivationDate,
        LicenseExpirationDate,
        LicenseTicketSequenceId,
        LicenseTicketId,
        LicenseInvalidReason,
        LicenseProtectionLevel,
        LicenseUpdaterLevel,
        LicenseOwner,
        ProductActiveLicenseState,
        TicketValidFrom,
        KeyCreationDate,
        KeyOrTicketValidTo,
        SubscriptionCurrentTicket,
        SubscriptionCurrentKey,
        SubscriptionStatus,
        SubscriptionActivationDate,
        SubscriptionExpirationDate,
        SubscriptionToleranceDays,
        SubscriptionBufferDays,
        SubscriptionGraceDays,
        ActivationCodeLink,
        ProductName,
        SupportedFunctionality,
        // The keys the Kis and Kes licence pages use.
        Activation = SupportedFunctionality + 1,
        ActivationCode,
        ActivationDate,
        ActivateDate,
        ActivationDateForSubscription,
        ActualEffectiveState,
        DaysForSubscriptionToleranceExpiration,
        ExpirationDate,
        InstallationDate,
        InvalidReason,
        KeyType,
        LicenseStatus,
        ProtectionLevel,
        RemainingDaysCount,
        SubscriptionPeriodType,
        SubscriptionPeriodValidFrom,
        SubscriptionPeriodValidTo,
        TicketPeriodType,
        TicketPeriodValidFrom,
        ToleranceDays,
        UpdaterLevel,
        /// <summary>
        /// ValidRemainingDays is 50; inserting a member anywhere above shifts the number of every
        /// member after it, which matters wherever the integers rather than the names are stored or
        /// compared.
        /// </summary>
        ValidRemainingDays,
    }
}
