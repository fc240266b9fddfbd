/*
 * Base view model for one notification-center tab. It turns the provider's notification groups
 * into an ordered, observable list of view models, limited to the groups the subclass claims.
 * Activate subscribes to the provider's change event and builds the list from a snapshot of the
 * groups. Each change event is filtered and then applied on the UI thread, either as a full
 * rebuild or, when only threat-group data changed, as an in-place update of the existing threat
 * view models. A rebuild runs the groups through the factories and the sorter into
 * _blNotifications, appends the subclass's custom notifications and replaces the Notifications
 * collection. Changes are tracked only between Activate and Deactivate.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using NorveVia.Kis.UI.NotificationCenter.Service;
using NorveVia.Kis.UI.NotificationCenter.ViewModel;
using NorveVia.Kis.UI.NotificationCenter.ViewModel.Factory;
using NorveVia.Kis.UI.Services.NotificationCenter;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.UI.NotificationCenter.Service.Interfaces;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using Option = NorveVia.UI.Framework.Eka.Optional.Option;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel.Category;

/// <summary>
/// Базовая ViewModel для вкладки (категории) нотификаций
/// </summary>
public abstract class BaseNotificationsCategoryViewModel : BaseViewModel, INotificationsPage, IActivationAware
{
    /// <summary>
    /// Navigation parameter naming the page to open: the page's CategoryPageName.
    /// </summary>
    public const string StartPageParameterName = "StartPage";

    /// <summary>
    /// Backing field for NotificationsCount; it counts visible items that are not group headers.
    /// </summary>
    private int _visibleNotifications;

    /// <summary>
    /// Tried in enumeration order by CreateViewModel; the first factory that yields a value wins.
    /// </summary>
    private readonly IEnumerable<NotificationViewModelFactory> _blNotificationFactories;
    private readonly NotificationsProvider _provider;
    private readonly NotificationsSorter _sorter;
    /// <summary>
    /// Holds a value only when the optional service was provided; every use goes through Do, so an
    /// absent controller turns statistics calls into no-ops.
    /// </summary>
    private readonly NorveVia.UI.Core.Option<IIpmAdviceShownStatisticsSenderController> _ipmAdviceShownStatisticsSenderController;

    /// <summary>
    /// View models built from the provider's groups only, without custom notifications;
    /// AddCustomNotifications starts from it and UpdateThreats updates its threat items in place.
    /// </summary>
    private IEnumerable<NotificationViewModel> _blNotifications = Array.Empty<NotificationViewModel>();
    /// <summary>
    /// Groups most recently applied to the tab; GetChangedNotifications compares incoming groups
    /// against this baseline.
    /// </summary>
    private IList<NotificationGroup> _notificationGroups = new List<NotificationGroup>();

    protected BaseNotificationsCategoryViewModel(NotificationsProvider provider, NotificationsSorter notificationsSorter,
        INotificationFactoryProvider blNotificationFactories,
        OptionalService<IIpmAdviceShownStatisticsSenderController> ipmAdviceShownStatisticsSenderController, ProductType productType)
        : base("NotificationCenter")
    {
        _provider = Guard.EnsureArgumentIsNotNull(provider);
        _sorter = Guard.EnsureArgumentIsNotNull(notificationsSorter);
        // The factory sequence is read from the provider once, here, and reused for every later
        // view-model creation.
        _blNotificationFactories = Guard.EnsureArgumentIsNotNull(blNotificationFactories).Factories;
        // Converts the optional service into an Option, so later code tests for presence instead
        // of null.
        _ipmAdviceShownStatisticsSenderController = Guard.EnsureArgumentIsNotNull(ipmAdviceShownStatisticsSenderController).ToOption();
        ProductType = productType;

        // Placeholder until the first build; AddCustomNotifications later swaps in a new instance
        // rather than editing this one.
        Notifications = new ObservableCollection<NotificationViewModel>();
    }

    /// <summary>
    /// Вызывается при обновлении коллекции с нотификациями
    /// </summary>
    public event Action? NotificationsUpdated;

    /// <summary>
    /// Видимые вкладке нотификации
    /// </summary>
    public ObservableCollection<NotificationViewModel> Notifications { get; private set; }

    /// <summary>
    /// Количество нотификаций во вкладке
    /// </summary>
    public int NotificationsCount
    {
        get => _visibleNotifications;
        // The callback raises HasVisibleNotifications only when the value actually changes,
        // keeping the two properties in step.
        private set => SetProperty(ref _visibleNotifications, value, () => RaisePropertyChanged(nameof(HasVisibleNotifications)));
    }

    /// <summary>
    /// Есть ли в категории видимые нотификации
    /// </summary>
    public bool HasVisibleNotifications => NotificationsCount != 0;

    /// <summary>
    /// Тип продукта
    /// </summary>
    public ProductType ProductType { get; }

    /// <summary>
    /// проверка принадлежности группы категории
    /// </summary>
    /// <param name="group"></param>
    /// <returns></returns>
    public abstract bool IsInCategory(NotificationGroup group);

    /// <summary>
    /// Проверка - не находится ли группа в категории, в которой уже выполняется действие по нотификации
    /// </summary>
    /// <param name="group"></param>
    /// <returns></returns>
    protected abstract bool IsUnderProcessing(NotificationGroup group);

    /// <summary>
    /// Обработчик события активации категории
    /// </summary>
    protected abstract void OnActivate();

    /// <summary>
    /// Обработчик события деактивации категории
    /// </summary>
    protected abstract void OnDeactivate();

    /// <summary>
    /// Поулчение отдельных платформенных нотификаций для категории
    /// </summary>
    /// <returns>Нотификации категории</returns>
    protected abstract IList<NotificationViewModel> GetCustomNotifications();

    /// <summary>
    /// Активирует страницу категории и подписывается на обновления нотификаций
    /// </summary>
    public void Activate()
    {
        Tracer.TraceMethodCall();
        // Subscribing before Groups is read means a change raised in between still reaches
        // OnNotificationsChanged.
        _provider.OnChangedEvent += OnNotificationsChanged;
        // Runs before the snapshot, so any subclass state set here is ready when IsInCategory,
        // IsUnderProcessing and GetCustomNotifications are called.
        OnActivate();
        _notificationGroups = new List<NotificationGroup>(_provider.Groups.Where(IsInCategory));
        UpdatedNotifications();
    }

    /// <summary>
    /// Деактивирует страницу категории и отписывается от обновления нотификаций
    /// </summary>
    public void Deactivate()
    {
        Tracer.TraceMethodCall();
        _provider.OnChangedEvent -= OnNotificationsChanged;
        // Empties the controller's collection of sent statistics on every deactivation; skipped
        // when no controller is present.
        _ipmAdviceShownStatisticsSenderController.Do(controller => controller.ClearSentStatisticsCollection());
        OnDeactivate();
    }

    /// <summary>
    /// Обновляет существующие уведомления, а также подключается к их событиям
    /// </summary>
    protected void UpdatedNotifications()
    {
        // Full rebuild from the stored groups; the two notifications below follow it in the same
        // order the change handler uses.
        CreateNotifications(_notificationGroups);
        OnNotificationsUpdated();
        NotificationsUpdated?.Invoke();
    }

    /// <summary>
    /// Добавляет переданные нотификации в категорию.
    /// Полностью переписывает коллекцию видимых нотификаций
    /// </summary>
    /// <param name="customNotifications">Дополнительные нотификации, не из Б/Л драйвера.</param>
    protected void AddCustomNotifications(IList<NotificationViewModel>? customNotifications)
    {
        Tracer.TraceInformation($"Adding custom notifications for {GetType()}");

        // A new collection instance replaces the old one, so a binding only sees the change
        // through the PropertyChanged raised for Notifications below.
        Notifications = new ObservableCollection<NotificationViewModel>(_blNotifications);
        if (customNotifications?.Any() == true)
        {
            Notifications.AddRange(customNotifications);
        }

        // Нужно пересчитать количество видимых нотификаций в коллекции только после того, как добавятся все
        // элементы коллекции: если вычислять в конструкторе коллекции, то количество окажется неверным.
        NotificationsCount = Notifications.Count(notification => notification is not GroupNotificationViewModel);
        RaisePropertyChanged(nameof(Notifications));
        RaisePropertyChanged(nameof(NotificationsCount));
    }

    /// <summary>
    /// Обработчик события об обновлении нотификаций (созданных или измененных)
    /// Обновляет данные в соответствующих <see cref="NotificationViewModel"/>
    /// </summary>
    protected virtual void OnNotificationsUpdated()
    {
    }

    /// <summary>
    /// Обработчик события об обновлении групп нотификаций
    /// Создает вью модели для соответствующих данных согласно категории
    /// </summary>
    /// <param name="groups">Группы нотификаций</param>
    /// <param name="aggregatedProtectionStatus">Данные об агрегированном статусе защиты</param>
    private void OnNotificationsChanged(IList<NotificationGroup> groups, AggregatedProtectionStatus aggregatedProtectionStatus)
    {
        Tracer.TraceInformation($"{nameof(OnNotificationsChanged)} {groups.Dump()}");
        var targetGroups = groups.Where(IsInCategory).ToList();

        // If the category had nothing before and has nothing now, there is nothing to clear or
        // show, so no UI work is queued. When old items exist, the handler must continue so they
        // get removed.
        if (!targetGroups.Any() && !_blNotifications.Any())
        {
            return;
        }

        Tracer.TraceInformation($"Updating notifications based on: {targetGroups.Dump()}");
        // All later work runs on the UI thread. targetGroups is captured here, so the update
        // applies the groups as they were when the event arrived.
        InUiAsync(() =>
        {
            var timeMeasurement = Stopwatch.StartNew();
            // Every target group is empty. A rebuild then yields no BL view models, because
            // AddBlNotifications skips empty groups, and only custom notifications remain.
            if (!targetGroups.SelectMany(group => group.Notifications).Any())
            {
                Tracer.TraceInformation("Clear existing notifications");
                CreateNotifications(targetGroups);
            }
            else
            {
                var changedNotifications = GetChangedNotifications(targetGroups).ToArray();
                // Returning here leaves _notificationGroups and the update events untouched,
                // because nothing visible differs.
                if (!changedNotifications.Any())
                {
                    timeMeasurement.Stop();
                    Tracer.TraceInformation("Nothing to update");
                    return;
                }
                Tracer.TraceInformation($"Changed notifications: {string.Join(",", changedNotifications.Select(n => n.NotificationId))}");
                // An in-place update is used only when every changed notification is a threat
                // group. Any other mix falls through to a full rebuild.
                var onlyThreatsIsUpdated = changedNotifications.All(notifications =>
                    notifications.NotificationId == NotificationId.ThreatGroup);
                if (onlyThreatsIsUpdated)
                {
                    UpdateThreats(changedNotifications);
                }
                else
                {
                    // Обновление данных пока работает только для угроз,
                    // в остальных случаях требуется полное обновление нотификаций
                    CreateNotifications(targetGroups);
                }
            }
            // Becomes the baseline for the next GetChangedNotifications comparison. It is set on
            // both the rebuild path and the in-place path.
            _notificationGroups = targetGroups;
            timeMeasurement.Stop();
            Tracer.TraceInformation($"Notifications updated in {timeMeasurement.ElapsedMilliseconds} ms");
            OnNotificationsUpdated();
            NotificationsUpdated?.Invoke();
        });
    }

    /// <summary>
    /// Полностью заменить коллекцию нотификаций
    /// Создает вью модели для соответствующих данных согласно категории
    /// </summary>
    /// <param name="groups">Группы нотификаций из БЛ</param>
    private void CreateNotifications(IList<NotificationGroup>? groups)
    {
        // A null list leaves both the existing view models and the Notifications collection
        // unchanged.
        if (groups == null)
        {
            return;
        }
        // Starts from an empty collection and lets AddBlNotifications append each group's header
        // and items in group order.
        _blNotifications = groups
            .Aggregate(new Collection<NotificationViewModel>(), AddBlNotifications);
        AddCustomNotifications(GetCustomNotifications());
    }

    /// <summary>
    /// Получить только те нотификации, которые были изменены
    /// </summary>
    /// <param name="newGroups">Новые данные от БЛ</param>
    /// <returns>Список изменившихся нотификаций</returns>
    private IEnumerable<Notification> GetChangedNotifications(IList<NotificationGroup> newGroups)
    {
        var oldBlNotifications = _notificationGroups;

        // If group ids, group severities, or any notification's id, severity or allowed actions
        // differ, or the counts differ, the structure changed and every new notification is
        // treated as changed.
        if (!newGroups.SequenceEqual(oldBlNotifications, new GroupComparer()))
        {
            return newGroups.SelectMany(o => o.Notifications);
        }

        var dataComparer = new NotificationDataComparer();
        
        // Structures match here, so notifications pair up by position. A pair that
        // NotificationDataComparer finds equal becomes null, and those nulls are filtered out,
        // leaving only notifications whose data changed.
        return newGroups.SelectMany(group => group.Notifications).Zip(
            oldBlNotifications.SelectMany(group => group.Notifications),
            (newNotification, oldNotification) => dataComparer.Equals(oldNotification, newNotification)
                ? null
                : newNotification)
            .OfType<Notification>().Where(notification => notification != null);
    }

    /// <summary>
    /// Pairs changed notifications with the existing threat-group view models by position and stops
    /// at the shorter sequence. For example, two changed notifications and one view model update
    /// only the first view model.
    /// </summary>
    private void UpdateThreats(IEnumerable<Notification> notifications)
    {
        var threatsGroupViewModels = _blNotifications.OfType<ThreatGroupNotificationViewModel>();
        using var notificationsEnumerator = notifications.GetEnumerator();
        using var threatsGroupViewModelsEnumerator = threatsGroupViewModels.GetEnumerator();
        while (notificationsEnumerator.MoveNext() && threatsGroupViewModelsEnumerator.MoveNext())
        {
            Guard.IsNotNull(threatsGroupViewModelsEnumerator.Current, "threatsGroupViewModels.Current != null");
            threatsGroupViewModelsEnumerator.Current!.UpdateThreats(notificationsEnumerator.Current.GetData<ThreatGroupData>());
        }
    }
    
    private NorveVia.UI.Framework.Eka.Optional.Option<NotificationViewModel> CreateViewModel(GroupId groupId, Notification notification)
    {
        Guard.ArgumentIsNotNull(notification);
        Tracer.TraceInformation($"{notification.NotificationId} notification. Severity: {notification.Severity}");

        try
        {
            foreach (var blNotificationFactory in _blNotificationFactories)
            {
                // Each factory returns an Option; a factory that cannot handle the notification
                // returns no value, and the loop moves on to the next one.
                var tryCreateViewModel = blNotificationFactory.TryCreateViewModel(notification);
                if (tryCreateViewModel.HasValue)
                {
                    // Statistics go out only when a view model was created, a controller exists
                    // and the notification carries customized data. Notifications in the GID_MVP
                    // group are reported with the Xdr source; all others use Standard.
                    _ipmAdviceShownStatisticsSenderController.Do(controller =>
                    {
                        notification.TryGetCustomizedData().Do(customizedData =>
                        {
                            controller.SendIpmAdviceShownStatistics(
                                groupId == GroupId.GID_MVP ? NotificationCommandSource.Xdr : NotificationCommandSource.Standard,
                                customizedData.ContentId);
                        });
                    });
                    return tryCreateViewModel;
                }
            }
        }
        catch (ArgumentException)
        {
            // An ArgumentException from a factory or from the statistics call ends the search.
            // Execution falls through to the unsupported trace below and returns None.
            Tracer.TraceError("Argument exception occurred while creating notification vm");
        }
        Tracer.TraceError($"Not supported notification {notification.NotificationId}");
        // No factory produced a view model, so the notification gets no view model from this
        // method.
        return Option.None<NotificationViewModel>();
    }

    /// <summary>
    /// Создает ViewModel единичных нотификаций для блока нотификации
    /// </summary>
    private Collection<NotificationViewModel> AddBlNotifications(Collection<NotificationViewModel> collection,
        NotificationGroup group)
    {
        Tracer.TraceInformation($"Processing notification group: {group.GroupId}");

        // A group for which IsUnderProcessing returns false adds nothing to the collection.
        if (!IsUnderProcessing(group))
        {
            return collection;
        }

        if (!group.Notifications.Any())
        {
            Tracer.TraceInformation($"Notification group {group.GroupId} has no notifications and will not be shown in Notification center");
            return collection;
        }

        Tracer.TraceInformation($"Notification center has group: {group.GroupId}");

        // XSPM products show no group header; all other product types get one header ahead of the
        // group's items.
        if (ProductType != ProductType.XSPM)
            collection.Add(new GroupNotificationViewModel(group.GroupId, group.Severity, ProductType));

        List<NotificationViewModel>? nonCriticalNotificationViewModels = new List<NotificationViewModel>();
        // Info-severity items are held back so they follow the group's other items. For example,
        // sorted [Warning A, Info B, Critical C] yields header, A, C, B.
        foreach (var (_, viewModel) in _sorter.GetSortedNotifications(group, notification => CreateViewModel(group.GroupId, notification)))
        {
            if (viewModel.Severity != NotificationSeverity.Info)
            {
                collection.Add(viewModel);
            }
            else
            {
                // For XSPM products, Info-severity notifications are dropped entirely.
                if (ProductType != ProductType.XSPM)
                {
                    nonCriticalNotificationViewModels.Add(viewModel);
                }
            }
        }
        if (nonCriticalNotificationViewModels.Any())
        {
            collection.AddRange(nonCriticalNotificationViewModels);
        }

        return collection;
    }
    
    private sealed class GroupComparer : IEqualityComparer<NotificationGroup>
    {
        public bool Equals(NotificationGroup? first, NotificationGroup? second)
        {
            // A null on either side counts as unequal, including when both are null.
            if (first == null || second == null)
                return false;

            // Data payloads are not compared here; GetChangedNotifications checks them separately
            // with NotificationDataComparer.
            return first.GroupId == second.GroupId &&
                   first.Severity == second.Severity &&
                   first.Notifications.SequenceEqual(second.Notifications, new NotificationComparer());
        }

        public int GetHashCode(NotificationGroup group)
        {
            // Only Equals matters to SequenceEqual; this hash is reference based and does not
            // match Equals.
            return group.GetHashCode();
        }

        private sealed class NotificationComparer : IEqualityComparer<Notification>
        {
            public bool Equals(Notification? first, Notification? second)
            {
                if (first == null || second == null)
                    return false;

                // Allowed actions must match in the same order, so a reordered list counts as a
                // structural change.
                return first.NotificationId == second.NotificationId && first.Severity == second.Severity && first.AllowedActions.SequenceEqual(second.AllowedActions);
            }

            public int GetHashCode(Notification notification)
            {
                return notification.GetHashCode();
            }
        }
    }
}
