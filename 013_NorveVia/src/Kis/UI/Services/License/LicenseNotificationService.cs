/*
 * Tracks the current IPM license notification and the default-notification setting, both fed from
 * IPM content collections, and raises Changed whenever either is replaced. The constructor
 * subscribes to both collections and then seeds state from their first items, so queries work
 * immediately. TryGetLicenseNotificationOption hides default content while defaults are disabled.
 * SendNotificationStatisticsAsync forwards a shown event to the statistics service only when a
 * notification exists and the license status is valid.
 */
using System;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Eka.Ipm.LicenseNotification;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.Statistics.Ipm;
using NorveVia.Platform.UI.Shell.Services.License;
using NorveVia.UI.Common.Ipm;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Services;
using NorveVia.UI.Platform.Ipm.Services;
using Option = NorveVia.UI.Framework.Eka.Optional.Option;

namespace NorveVia.Kis.UI.Services.License;

public class LicenseNotificationService : ILicenseNotificationService {
    /// <summary>
    /// Starting from an empty delegate lets Changed be raised without a null check, even during
    /// construction before any handler is attached.
    /// </summary>
    public event EventHandler Changed = EmptyDelegate.For<EventHandler>();

    public LicenseNotificationService(
        IpmContentCollection<DefaultNotificationSettings> ipmDefaultNotificationSettings,
        IpmContentCollection<LicenseNotification> ipmLicenseNotifications,
        LncsStatusValidator licenseStatusValidator,
        Func<IIpmStatisticsService> ipmStatisticsServiceFactory) {
        Guard.ArgumentIsNotNull(ipmDefaultNotificationSettings);
        Guard.ArgumentIsNotNull(ipmLicenseNotifications);
        Guard.ArgumentIsNotNull(licenseStatusValidator);

        _ipmDefaultNotificationSettings = ipmDefaultNotificationSettings;
        _ipmLicenseNotifications = ipmLicenseNotifications;
        _licenseStatusValidator = licenseStatusValidator;
        // The factory runs when statistics are first sent, not at construction.
        _ipmStatisticsService = new Lazy<IIpmStatisticsService>(ipmStatisticsServiceFactory);

        InitSubscriptions();
    }

    public void SendNotificationStatisticsAsync(LicenseNotificationType type) {
        // Reading the field once keeps the null check and the ContentId read on the same wrapper
        // even if SetLicenseNotification replaces it meanwhile.
        var currentContent = _content;

        if (currentContent?.Notification == null) {
            Trace.TraceInformation("No IPM license notification");
            return;
        }

        if (!_licenseStatusValidator.HasValidLicenseStatus()) {
            Trace.TraceInformation("Should not send statistics: invalid license");
            return;
        }

        Trace.TraceInformation("Start send OnShow statistics");
        _ipmStatisticsService.Value.SendStatisticsOnShowNotificationAsync(currentContent.Notification.ContentId, type);
    }

    public Option<LicenseNotification> TryGetLicenseNotificationOption() {
        var currentContent = _content;

        // Default content is withheld only while defaults are disabled; custom content is always
        // passed on. Example: IsDefault true with defaults disabled gives None, while IsDefault
        // false gives the notification.
        return currentContent.IsDefault && _isDefaultNotificationDisabled
                   ? Option.None<LicenseNotification>()
                   : Option.FromReference(currentContent.Notification);
    }

    private void SetDefaultContentSettings(DefaultNotificationSettings defaultSettings) {
        // A missing settings item, null from FirstOrDefault on an empty collection, counts as
        // enabled, so defaults show unless explicitly disabled.
        var enabled = defaultSettings == null || defaultSettings.Enable;
        Trace.TraceInformation($"Default license content is {(enabled ? "enabled" : "disabled")}");
        _isDefaultNotificationDisabled = !enabled;

        Changed(this, EventArgs.Empty);
    }

    private void SetLicenseNotification(LicenseNotification content) {
        // The collection decides whether this content is its default item, and the wrapper keeps
        // that flag alongside it.
        _content = new LicenseNotificationWrapper(content, _ipmLicenseNotifications.IsDefaultContent(content));

        Changed(this, EventArgs.Empty);
    }

    void InitSubscriptions() {
        _ipmDefaultNotificationSettings.ChangedEvent += (_, e) => SetDefaultContentSettings(e.Value.FirstOrDefault());
        _ipmLicenseNotifications.ChangedEvent += (_, e) => SetLicenseNotification(e.Value.FirstOrDefault());

        // The notification is seeded before the default setting, and each call raises Changed, so
        // construction raises it twice.
        SetLicenseNotification(_ipmLicenseNotifications.FirstOrDefault());
        SetDefaultContentSettings(_ipmDefaultNotificationSettings.FirstOrDefault());
    }

    static readonly ComponentTracer Trace = ComponentTracer.Get(nameof(Ipm));

    private LicenseNotificationWrapper _content;
    private bool _isDefaultNotificationDisabled;
    private readonly IpmContentCollection<DefaultNotificationSettings> _ipmDefaultNotificationSettings;
    private readonly IpmContentCollection<LicenseNotification> _ipmLicenseNotifications;
    private readonly Lazy<IIpmStatisticsService> _ipmStatisticsService;
    private readonly LncsStatusValidator _licenseStatusValidator;

    /// <summary>
    /// Pairs a possibly null notification with its default flag so both are swapped together
    /// through one field.
    /// </summary>
    class LicenseNotificationWrapper {
        public LicenseNotificationWrapper(LicenseNotification content, bool isDefault) {
            Notification = content;
            IsDefault = isDefault;

            if (Notification == null) {
                Trace.TraceInformation("There is no license notification");
                return;
            }

            Trace.TraceInformation($"New notification: {content}({(IsDefault ? "default" : "custom")})");
        }

        public LicenseNotification Notification { get; }
        public bool IsDefault { get; }
    }
}
