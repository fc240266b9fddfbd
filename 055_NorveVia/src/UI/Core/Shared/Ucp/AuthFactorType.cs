/*
 * Auth factor kinds; Phone, declared first, is the zero default.
 */
namespace NorveVia.UI.Core.Shared.Ucp
{
    public enum AuthFactorType
    {
        Phone,
        Email,
        Totp
    }
}
