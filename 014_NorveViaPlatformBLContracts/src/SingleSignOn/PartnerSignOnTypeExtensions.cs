/*
 * Treats every sign-on type except None (Passive or Active) as enabled.
 */
namespace NorveVia.Platform.BL.Contracts.SingleSignOn;

public static class PartnerSignOnTypeExtensions
{
    public static bool IsPartnerSignOnEnabled(this PartnerSignOnType partnerSignOnType) =>
        partnerSignOnType != PartnerSignOnType.None;
}
