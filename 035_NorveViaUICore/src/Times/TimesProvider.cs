/*
 * Serves fixed TimeSpan values for TimeId keys from a static table that is filled once, when the
 * type is initialized. GetTimeSpan looks the key up and asserts that it was found. The table is
 * static readonly and nothing in this class writes to it, so every instance returns the same
 * values. TimeChanged starts out as an empty delegate, so it can be raised without a null check,
 * and subscribers such as the parameter storage can attach at any time.
 */
using System;
using System.Collections.Generic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.UI.Framework.IoC.Modularity.Attributes;
using NorveVia.UI.Framework.Services;

namespace NorveVia.UI.Core.Times;

/// <summary>
/// Провайдер интервалов времени
/// </summary>
[RegisterType(LifetimeType.Singleton, typeof(ITimesProvider))]
public sealed class TimesProvider : ITimesProvider
{
    /// <summary>Получить интервал времени.</summary>
    public TimeSpan GetTimeSpan(TimeId timeId)
    {
        // When the key is absent, TryGetValue leaves timeSpan at its default value, TimeSpan.Zero.
        var found = _times.TryGetValue(timeId, out var timeSpan);
        // Adding a TimeId member without a matching table entry trips this assertion, and the
        // message carries the id's name.
        Guard.Assert(found, $"Unknown timeId: {timeId}");
        // If the assertion does not stop execution, the caller receives TimeSpan.Zero for an
        // unknown id.
        return timeSpan;
    }

    /// <inheritdoc/>
    public event Action<TimeId> TimeChanged = EmptyDelegate.ForAction<TimeId>();

    /// <summary>
    /// The collection initializer calls Add for each pair, so a repeated TimeId key would throw
    /// during type initialization and leave the class unusable. Entries mix minute, second and
    /// millisecond factories. For example, FromSeconds(0.5) is 500 ms, which GetTotalMilliseconds
    /// casts to the uint 500, and FromHours(3) becomes 10,800,000.
    /// </summary>
    private static readonly Dictionary<TimeId, TimeSpan> _times = new()
    {
        {
            TimeId.AsyncRequestPendDuration,
            TimeSpan.FromMinutes(1)
        },
        {
            TimeId.AsyncRequestPendInterval,
            TimeSpan.FromSeconds(30)
        },
        {
            TimeId.SessionIdCacheLifeTime,
            TimeSpan.FromHours(1)
        },
        {
            TimeId.NotificationsProviderDelayInterval,
            TimeSpan.FromMilliseconds(250)
        },
        {
            TimeId.NotificationCenterNotificationsUpdateInterval,
            TimeSpan.FromSeconds(0.5)
        },
        {
            TimeId.WifiAnalyzerRefreshingInterval,
            TimeSpan.FromSeconds(2)
        },
        {
            TimeId.WifiAnalyzerTileRefreshingInterval,
            TimeSpan.FromSeconds(2)
        },
        {
            TimeId.SearchInProductGroupingDelay,
            TimeSpan.FromMilliseconds(250)
        },
        {
            TimeId.AsyncIpmRequestPendDuration,
            TimeSpan.FromSeconds(90)
        },
        {
            TimeId.GetUcpOwnerIdDelayInterval,
            TimeSpan.FromSeconds(1)
        },
        {
            TimeId.SettingsSavedNotificationTimeout,
            TimeSpan.FromSeconds(2)
        },
        {
            TimeId.DriveListRefreshingInterval,
            TimeSpan.FromSeconds(10)
        },
        {
            TimeId.BackupStorageInfoRefreshingInterval,
            TimeSpan.FromSeconds(5)
        },
        {
            TimeId.RemoteStorageInfoRefreshingInterval,
            TimeSpan.FromMinutes(1)
        },
        {
            TimeId.LocalStorageInfoRefreshingInterval,
            TimeSpan.FromSeconds(10)
        },
        {
            TimeId.LastEditedBackupDraftRefreshingInterval,
            TimeSpan.FromMinutes(1)
        },
        {
            TimeId.BackupCheckDataForRestoreRefreshingInterval,
            TimeSpan.FromSeconds(2)
        },
        {
            TimeId.CheckPasswordValidationRefreshingInterval,
            TimeSpan.FromMinutes(1)
        },
        {
            TimeId.BackupTileNotification,
            TimeSpan.FromSeconds(10)
        },
        {
            TimeId.BackupTileUpdate,
            TimeSpan.FromSeconds(1)
        },
        {
            TimeId.ProtectionScoreStateChangedDelayInterval,
            TimeSpan.FromSeconds(1)
        },
        {
            TimeId.MultimediaDeviceNotDetectedNotificationInterval,
            TimeSpan.FromSeconds(30)
        },
        {
            TimeId.WebcamAccessWidgetMinimalDisplayInterval,
            TimeSpan.FromSeconds(5)
        },
        {
            TimeId.IntervalBeforeCloseApplicationWidget,
            TimeSpan.FromMilliseconds(100)
        },
        {
            TimeId.CloseApplicationWidgetDisplayInterval,
            TimeSpan.FromSeconds(7)
        },
        {
            TimeId.HCaptchaApiLoadTimeout,
            TimeSpan.FromSeconds(8)
        },
        {
            TimeId.KeyboardAuthDelay,
            TimeSpan.FromSeconds(0.5)
        },
        {
            TimeId.KeyboardAuthInputDelay,
            TimeSpan.FromSeconds(0.5)
        },
        {
            TimeId.TotalScan,
            TimeSpan.FromHours(3)
        },
        {
            TimeId.TotalScanTaskCheckDelay,
            TimeSpan.FromSeconds(1)
        },
        {
            TimeId.TotalScanCheckNetworkSearchDelay,
            TimeSpan.FromSeconds(2)
        },
        {
            TimeId.ResendAuthCodeTimeout,
            TimeSpan.FromMinutes(5)
        },
        {
            TimeId.KartRegistrationFormLoadTimeout,
            TimeSpan.FromSeconds(30)
        },
        {
            TimeId.KartRegistrationFormLoadTimeoutLong,
            TimeSpan.FromMinutes(5)
        },
        {
            TimeId.LicenseOwnerRequestDelay,
            TimeSpan.FromSeconds(5)
        },
        {
            TimeId.AntiTheftEnablingMinPeriod,
            TimeSpan.FromMilliseconds(400)
        },
        {
            TimeId.SpeedUpComputerResetTimeout,
            TimeSpan.FromSeconds(5)
        },
        {
            TimeId.StatisticsUpdateLinearInterval,
            TimeSpan.FromSeconds(1)
        },
        {
            TimeId.UserActionDelay,
            TimeSpan.FromSeconds(1)
        }
    };
}
