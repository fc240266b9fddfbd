/*
 * Holds the server's details for a pending secret code and turns its absolute expiry and renewal
 * times into countdowns on the local clock. Each offset is measured from ServerTime. The seconds
 * passed since this object was built, taken from the local UTC clock, are then subtracted, so a
 * gap between the client and server clocks does not shift the result.
 */
using System;

namespace NorveVia.UI.Core.Shared.Ucp;

public sealed class SecretCodeParams
{
    private readonly DateTime _objectCreatedTime = DateTime.UtcNow;

    public SecretCodeParams(string deliveryTarget, uint remainedIncorrectInputCount, uint secretCodeLength, DateTime secretCodeExpirationTime, DateTime secretCodeRenewTime, DateTime serverTime)
    {
        DeliveryTarget = deliveryTarget;
        RemainedIncorrectInputCount = remainedIncorrectInputCount;
        SecretCodeLength = secretCodeLength;
        SecretCodeExpirationTime = secretCodeExpirationTime;
        SecretCodeRenewTime = secretCodeRenewTime;
        ServerTime = serverTime;
    }

    public string DeliveryTarget { get; }

    public uint RemainedIncorrectInputCount { get; }

    public uint SecretCodeLength { get; }

    public DateTime SecretCodeExpirationTime { get; }

    public DateTime SecretCodeRenewTime { get; }

    public DateTime ServerTime { get; }

    public bool IsExpired => AlreadyPassedSeconds > SecondsBeforeExpiration;

    /// <summary>
    /// Truncates toward zero and then adds one. For example, a renew time 30 s after ServerTime
    /// with 10.4 s passed gives (int)19.6 + 1 = 20. Once the renew time has passed, the value drops
    /// to 0 and then below.
    /// </summary>
    public int SecondsTillRenew => (int)(SecondsBeforeRenew - AlreadyPassedSeconds) + 1;

    private double SecondsBeforeRenew => SecretCodeRenewTime.Subtract(ServerTime).TotalSeconds;

    private double SecondsBeforeExpiration => SecretCodeExpirationTime.Subtract(ServerTime).TotalSeconds;

    private double AlreadyPassedSeconds => DateTime.UtcNow.Subtract(_objectCreatedTime).TotalSeconds;
}
