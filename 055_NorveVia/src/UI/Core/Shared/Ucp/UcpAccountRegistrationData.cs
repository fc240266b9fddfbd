/*
 * Holds the data for registering a new account. It adds locale, region, personal and consent
 * fields to the shared login fields. The five consent booleans can also be read or written as one
 * packed AcceptanceParameters value through Flags.
 */
#nullable enable
namespace NorveVia.UI.Core.Shared.Ucp;

using System;

using NorveVia.UI.Framework.Extensions.Enums;

public sealed class UcpAccountRegistrationData
    : UcpAccountData
{
    /// <summary>
    /// Each member is a single bit, so the values can be combined; for example, AdCompliance |
    /// IsRegionSelected equals 1 | 8 = 9.
    /// </summary>
    [Flags]
    public enum AcceptanceParameters : uint
    {
        None = 0,
        AdCompliance = 1U << 0,
        AcceptedTermOfUsage = 1U << 1,
        IsCorporateAccount = 1U << 2,
        IsRegionSelected = 1U << 3,
        IsPasswordGenerated = 1U << 4,
    }

    public string? CountryCode { get; set; }
    public string? Locale { get; set; }
    public bool AdCompliance { get; set; }
    public bool AcceptedTermOfUsage { get; set; }
    public bool IsCorporateAccount { get; set; }
    public bool IsRegionSelected { get; set; } = false;
    public bool IsPasswordGenerated { get; set; } = false;
    public AcceptanceParameters Flags
    {
        get
        {
            // The result is built up bit by bit from the booleans, and is None when all of them
            // are false.
            var value = AcceptanceParameters.None;
            if (AdCompliance) value |= AcceptanceParameters.AdCompliance;
            if (AcceptedTermOfUsage) value |= AcceptanceParameters.AcceptedTermOfUsage;
            if (IsCorporateAccount) value |= AcceptanceParameters.IsCorporateAccount;
            if (IsRegionSelected) value |= AcceptanceParameters.IsRegionSelected;
            if (IsPasswordGenerated) value |= AcceptanceParameters.IsPasswordGenerated;
            return value;
        }
        set
        {
            // All five booleans are reassigned from the given value, so a flag missing from the
            // value sets its property to false. Bits outside the five defined flags have no
            // effect.
            AdCompliance = ((uint)value).HasFlag(AcceptanceParameters.AdCompliance);
            AcceptedTermOfUsage = ((uint)value).HasFlag(AcceptanceParameters.AcceptedTermOfUsage);
            IsCorporateAccount = ((uint)value).HasFlag(AcceptanceParameters.IsCorporateAccount);
            IsRegionSelected = ((uint)value).HasFlag(AcceptanceParameters.IsRegionSelected);
            IsPasswordGenerated = ((uint)value).HasFlag(AcceptanceParameters.IsPasswordGenerated);
        }
    }
    public string? Name { get; set; }
    public string? Surname { get; set; }
    public BuyPlace BuyPlace { get; set; }


    /// <summary>
    /// The login appears only through ToSensitiveTracesRepresentation, and the password only as its
    /// length, which is 0 when it is null. Name, Surname and BuyPlace are left out.
    /// </summary>
    public override string ToString() => $"Login: {Login.ToSensitiveTracesRepresentation()}, " +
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
