/*
 * Kinds of authentication factor, from phone and email through key-based tools.
 */
namespace NorveVia.UI.Core.Shared.Ucp;

public enum AuthFactorType
{
    Phone,
    Email,
    Totp,
    Password,
    RecoveryCode,
    KeyIdProtectionTool,
    AsicKeyIdProtectionTool,
}
