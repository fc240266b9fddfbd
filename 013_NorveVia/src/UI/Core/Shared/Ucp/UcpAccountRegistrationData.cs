/*
 * Holds what a new account registration needs on top of the base credentials: region, locale,
 * personal names, buy place and five acceptance switches. The switches are stored as separate
 * booleans and can also be read or written together as one bit set through Flags.
 */
using System;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Extensions.Strings;

namespace NorveVia.UI.Core.Shared.Ucp;

public sealed class UcpAccountRegistrationData : UcpAccountData
{
    /// <summary>
    /// Each switch has its own bit, so any mix of switches packs into a single uint without
    /// overlap.
    /// </summary>
    [Flags]
    public enum AcceptanceParameters : uint
    {
        None = 0,
        AdCompliance = 1,
        AcceptedTermOfUsage = 2,
        IsCorporateAccount = 4,
        IsRegionSelected = 8,
        IsPasswordGenerated = 16
    }

    public string CountryCode { get; set; }

    public string Locale { get; set; }

    public bool AdCompliance { get; set; }

    public bool AcceptedTermOfUsage { get; set; }

    public bool IsCorporateAccount { get; set; }

    public bool IsRegionSelected { get; set; }

    public bool IsPasswordGenerated { get; set; }

    /// <summary>
    /// The getter ORs in one bit for each true boolean. For example, AcceptedTermOfUsage and
    /// IsRegionSelected alone give 2 | 8 = 10.
    /// </summary>
    public AcceptanceParameters Flags
    {
        get
        {
            var acceptanceFlags = AcceptanceParameters.None;
            if (AdCompliance)
            {
                acceptanceFlags |= AcceptanceParameters.AdCompliance;
            }

            if (AcceptedTermOfUsage)
            {
                acceptanceFlags |= AcceptanceParameters.AcceptedTermOfUsage;
            }

            if (IsCorporateAccount)
            {
                acceptanceFlags |= AcceptanceParameters.IsCorporateAccount;
            }

            if (IsRegionSelected)
            {
                acceptanceFlags |= AcceptanceParameters.IsRegionSelected;
            }

            if (IsPasswordGenerated)
            {
                acceptanceFlags |= AcceptanceParameters.IsPasswordGenerated;
            }

            return acceptanceFlags;
        }
        set
        {
            // Every one of the five booleans is reassigned from the value, so assigning None sets
            // them all to false rather than leaving earlier values in place.
            AdCompliance = EnumOperations.HasFlag<uint, AcceptanceParameters>(
                (uint)value,
                AcceptanceParameters.AdCompliance);

            AcceptedTermOfUsage = EnumOperations.HasFlag<uint, AcceptanceParameters>(
                (uint)value,
                AcceptanceParameters.AcceptedTermOfUsage);

            IsCorporateAccount = EnumOperations.HasFlag<uint, AcceptanceParameters>(
                (uint)value,
                AcceptanceParameters.IsCorporateAccount);

            IsRegionSelected = EnumOperations.HasFlag<uint, AcceptanceParameters>(
                (uint)value,
                AcceptanceParameters.IsRegionSelected);

            IsPasswordGenerated = EnumOperations.HasFlag<uint, AcceptanceParameters>(
                (uint)value,
                AcceptanceParameters.IsPasswordGenerated);
        }
    }

    public string Name { get; set; }

    public string Surname { get; set; }

    public BuyPlace BuyPlace { get; set; }

    /// <summary>
    /// This text is meant for traces. The password appears only as its length (0 when null), and
    /// the login goes through the sensitive-trace formatter. Name, Surname and BuyPlace are left
    /// out.
    /// </summary>
    public override string ToString() =>
        $"Login: {Login.ToSensitiveTracesRepresentation()}, " +
        $"PasswordLength: {Password?.Length ?? 0}, " +
        $"Captcha: '{CaptchaToken}', " +
        $"CountryCode: '{CountryCode}', " +
        $"Locale: '{Locale}', " +
        $"AdCompliance: {AdCompliance}, " +
        $"AcceptedTermOfUsage: {AcceptedTermOfUsage}, " +
        $"IsCorporateAccount: {IsCorporateAccount}, " +
        $"IsRegionSelected: {IsRegionSelected}, " +
        $"IsPasswordGenerated: {IsPasswordGenerated}";
}
