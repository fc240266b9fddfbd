/*
 * Builds the two-level tree of notification settings: one group per severity (critical, functional
 * failure, important, informational), each made from the current and default event notification
 * lists. Each list is first passed through IsFiltered and then through a per-event, per-task
 * visibility check from the optional report info provider. Only groups left with at least one
 * notification become roots, and GetChildren returns a root's notifications as its children. The
 * view model listens to each root's PropertyChanged and raises change for all of its own
 * properties. LoadPreset detaches those handlers while the groups apply a preset and attaches them
 * again afterwards, so changes made during the preset load are not forwarded.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using NorveVia.Kis.UI.Resources.ViewStringTables;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Settings.Notifications;
using NorveVia.Kis.UI.Settings.Models;
using NorveVia.Kis.UI.Utils;
using NorveVia.Platform.NativeInterop.Bl.Common;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.UI.Settings.ViewModel.Interface.Notifications;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using PresetType = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.PresetType;

namespace NorveVia.Kis.UI.Settings.ViewModel.Interface.Notifications;

public sealed partial class NotificationsViewModel : BaseViewModel, ITreeModel, INotifyPropertyChanged
{
    public NotificationsViewModel(
        OptionalService<IReportInfoProvider> optionalReportInfoProvider,
        IEventNotificationsPresetApplier eventNotificationsPresetApplier,
        IProductFeaturesProvider productFeaturesProvider,
        SeverityNotifications notifications,
        SeverityNotifications defaultNotifications,
        ProductType productType,
        TaskId taskId,
        Func<IEventNotificationsPresetApplier, EventNotificationsPair, ProductType, EventNotificationViewModel>
            eventNotificationViewModelFactory)
    {
        Guard.ArgumentIsNotNull(optionalReportInfoProvider, nameof(optionalReportInfoProvider));
        Guard.ArgumentIsNotNull(eventNotificationsPresetApplier, nameof(eventNotificationsPresetApplier));
        Guard.ArgumentIsNotNull(productFeaturesProvider, nameof(productFeaturesProvider));
        Guard.ArgumentIsNotNull(notifications, nameof(notifications));
        Guard.ArgumentIsNotNull(defaultNotifications, nameof(defaultNotifications));
        Guard.ArgumentIsNotNull(eventNotificationViewModelFactory, nameof(eventNotificationViewModelFactory));

        _productType = productType;
        _remoteControlDetectionFeature =
            productFeaturesProvider.GetFeatureById(FeatureId.RemoteControlDetectionSettings);
        _optionalReportInfoProvider = optionalReportInfoProvider;
        _eventNotificationViewModelFactory = eventNotificationViewModelFactory;

        // The order of this list is the order of the roots. Each stored category is paired with a
        // NotificationSeverity: FunctionalFailure with MalfunctionWarning and Informational with
        // Info. The same severity and task id are used to filter both the current list and the
        // default list.
        var severityGroups = new List<NotificationSeverityGroupViewModel>
        {
            CreateNotificationsSeverityGroup(
                eventNotificationsPresetApplier,
                notifications.Critical.Value,
                defaultNotifications.Critical.Value,
                NotificationSeverity.Critical,
                taskId),
            CreateNotificationsSeverityGroup(
                eventNotificationsPresetApplier,
                notifications.FunctionalFailure.Value,
                defaultNotifications.FunctionalFailure.Value,
                NotificationSeverity.MalfunctionWarning,
                taskId),
            CreateNotificationsSeverityGroup(
                eventNotificationsPresetApplier,
                notifications.Important.Value,
                defaultNotifications.Important.Value,
                NotificationSeverity.Important,
                taskId),
            CreateNotificationsSeverityGroup(
                eventNotificationsPresetApplier,
                notifications.Informational.Value,
                defaultNotifications.Informational.Value,
                NotificationSeverity.Info,
                taskId)
        };

        // Show not empty groups only
        _roots = severityGroups
                 .Where(gn => gn.Notifications.Any())
                 .ToList();

        // This runs after _roots is built, so groups dropped as empty are never subscribed.
        Subscribe();

        // The lock comes only from the Informational entry's Mandatory flag and is fixed once the
        // object is constructed.
        IsLocked = notifications.Informational.Mandatory;
    }

    public IEnumerable Roots => _roots;

    public bool IsLocked { get; }

    public IEnumerable<NotificationSeverityGroupViewModel> SeverityGroups => _roots;

    /// <summary>
    /// Tree lookup: a severity group yields its notifications. Anything else, such as a
    /// notification item or null, yields the shared empty array, so notifications are leaves.
    /// </summary>
    public IEnumerable GetChildren(object parent)
    {
        return (parent as NotificationSeverityGroupViewModel)?.Notifications ?? (IEnumerable)emptyArray;
    }

    #region Implementation

    /// <summary>
    /// Updates raised while the groups apply the preset are not relayed. Subscribe then restores
    /// the same handlers that Unsubscribe removed.
    /// </summary>
    public void LoadPreset(PresetType presetType)
    {
        Unsubscribe();

        // Only non-empty groups receive the preset.
        _roots.ForEach(r => r.LoadPreset(presetType));

        Subscribe();
    }

    private void Subscribe() =>
        _roots.ForEach(n => n.PropertyChanged += Update);

    private void Unsubscribe() =>
        _roots.ForEach(n => n.PropertyChanged -= Update);

    /// <summary>
    /// Every change in any root, whatever property it names, makes bindings re-read every property
    /// of this view model.
    /// </summary>
    private void Update(object? sender, PropertyChangedEventArgs e)
    {
        RaiseAllPropertiesChanged();
    }

    private NotificationSeverityGroupViewModel CreateNotificationsSeverityGroup(
        IEventNotificationsPresetApplier eventNotificationsPresetApplier,
        IList<EventNotifications> notifications,
        IList<EventNotifications> defaultNotifications,
        NotificationSeverity severity,
        TaskId taskId)
    {
        // The current and default lists are filtered by the same rules, so both hold the same
        // subset of events.
        var filteredNotifications = GetThroughFiltration(notifications, severity, taskId);
        var filteredDefaultNotifications = GetThroughFiltration(defaultNotifications, severity, taskId);

        return new NotificationSeverityGroupViewModel(eventNotificationsPresetApplier, filteredNotifications,
            filteredDefaultNotifications, severity, _productType, _eventNotificationViewModelFactory);
    }

    /// <summary>
    /// IsFiltered is checked before IsVisible, so the provider is only queried for events that pass
    /// it. ToList runs the query once, so the provider is not called again each time the result is
    /// enumerated.
    /// </summary>
    private IList<EventNotifications> GetThroughFiltration(
        IList<EventNotifications> originalNotifications,
        NotificationSeverity severity,
        TaskId taskId) =>
        originalNotifications
            .Where(n => !IsFiltered(n))
            .Where(n => IsVisible(n, severity, taskId))
            .ToList();

    /// <returns>
    /// true if event notification is visible, otherwise false
    /// </returns>
    private bool IsVisible(EventNotifications notifications, NotificationSeverity severity, TaskId taskId)
    {
        // Without a report info provider, every event counts as visible.
        if (!_optionalReportInfoProvider.IsAvailable)
        {
            return true;
        }

        // isVisible starts as true and is passed by ref for the provider to set. If the call
        // fails, only a warning is written and the current value is returned: true unless the
        // provider changed it.
        var isVisible = true;
        var result = _optionalReportInfoProvider.ServiceInstance.GetReportVisibilityProperty((int)notifications.Id,
            (int)taskId,
            severity,
            ref isVisible);

        if (result != ResultCode.sOk)
        {
            Tracer.TraceWarning(
                $"Unable to retrieve event visibility info, code={result.ToString()}; " +
                $"event=[id:{notifications.Id}, " +
                $"taskId:{taskId}, " +
                $"severity:{severity.ToString()}]");
        }
        else if (!isVisible)
        {
            // A hidden event is logged at information level, because hiding it is expected
            // behaviour and not an error.
            Tracer.TraceInformation(
                $"Hide notification=[id:{notifications.Id}, taskId:{taskId}, severity:{severity.ToString()}] " +
                $"settings due to its visibility property");
        }

        return isVisible;
    }

    private static readonly ComponentTracer Tracer = ComponentTracer.Get("InterfaceSettings");

    /// <summary>
    /// A single shared empty array is returned for every leaf instead of allocating one on each
    /// call.
    /// </summary>
    private static readonly object[] emptyArray = Array.Empty<object>();

    /// <summary>
    /// Holds only the severity groups that are not empty, in the order critical, malfunction,
    /// important, info.
    /// </summary>
    private readonly List<NotificationSeverityGroupViewModel> _roots;
    private readonly ProductType _productType;
    private readonly IProductFeature _remoteControlDetectionFeature;
    private readonly OptionalService<IReportInfoProvider> _optionalReportInfoProvider;
    private readonly Func<IEventNotificationsPresetApplier, EventNotificationsPair, ProductType,
        EventNotificationViewModel> _eventNotificationViewModelFactory;

    #endregion
}
