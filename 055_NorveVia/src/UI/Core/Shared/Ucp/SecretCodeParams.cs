/*
 * Immutable details of a sent secret code, including the code's length, the remaining wrong
 * attempts, the masked phone number, and the expiry and renewal times. It also computes how long
 * the caller must wait before a renewal.
 */
namespace NorveVia.UI.Core.Shared.Ucp;

using System;

public sealed class SecretCodeParams
{
    public SecretCodeParams(string maskedPhoneNumber, uint remainedIncorrectInputCount, uint secretCodeLength,
        DateTime secretCodeExpirationTime, DateTime secretCodeRenewTime)
    {
        MaskedPhoneNumber = maskedPhoneNumber;
        RemainedIncorrectInputCount = remainedIncorrectInputCount;
        SecretCodeLength = secretCodeLength;
        SecretCodeExpirationTime = secretCodeExpirationTime;
        SecretCodeRenewTime = secretCodeRenewTime;
    }

    public string MaskedPhoneNumber { get; }
    public uint RemainedIncorrectInputCount { get; }
    public uint SecretCodeLength { get; }
    public DateTime SecretCodeExpirationTime { get; }
    public DateTime SecretCodeRenewTime { get; }
    /// <summary>
    /// The seconds are truncated toward zero and then 1 is added; for example, a gap of 30.4 s
    /// gives 31, and a gap of -2.5 s gives -1. The subtraction ignores DateTime.Kind, so the result
    /// is right only when SecretCodeRenewTime holds a UTC value.
    /// </summary>
    public int SecondsTillRenew => (int)(SecretCodeRenewTime - DateTime.Now.ToUniversalTime()).TotalSeconds + 1;
}
