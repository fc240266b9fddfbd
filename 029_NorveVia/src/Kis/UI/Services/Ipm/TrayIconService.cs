using NorveVia.Kis.UI.Services.NotificationCenter;
using NorveVia.Kis.UI.Shell.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.ThirdParty.Threading;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace NorveVia.Kis.UI.Services.Ipm
{
    /// <summary>
    /// выставляет состояние иконки в трей
    /// </summary>
    public sealed class TrayIconService
    {
        // доступ к свойствам иконки в трей должен быть из одного потока
        private readonly TaskScheduler _taskScheduler = new LimitedTaskScheduler(1);

        private readonly IpmNewsProvider _newsProvider;
        private readonly ITrayIcon _trayIcon;
        private readonly NotificationsProvider _notificationsProvider;
        private readonly ShowNewsNotificationsEventsSubscription _newsNotificationsEventsSubscription;

        private static readonly ComponentTracer Trace = CoreTraceComponents.Ipm.Get();

        /// <summary>
        /// Last visibility this service applied to the tray icon.
        /// </summary>
        private bool _isTrayNewsIconVisible;
        /// <summary>
        /// Remembers that news should animate even while the icon is hidden for a product problem,
        /// so the animation can restart once the problem clears.
        /// </summary>
        private bool _isTrayNewsIconAnimated;
        private bool _isSilentMode;

        public TrayIconService(
            IpmNewsProvider newsProvider,
            ITrayIcon trayIcon,
            NotificationsProvider notificationsProvider,
            INewsNotifications newsNotifications,
            ShowNewsNotificationsEventsSubscription newsNotificationsEventsSubscription)
        {
            Guard.ArgumentIsNotNull(trayIcon, nameof(trayIcon));
            Guard.ArgumentIsNotNull(newsProvider, nameof(newsProvider));
            Guard.ArgumentIsNotNull(newsNotificationsEventsSubscription, nameof(newsNotificationsEventsSubscription));

            _newsProvider = newsProvider;
            _trayIcon = trayIcon;
            _notificationsProvider = notificationsProvider;
            _newsNotificationsEventsSubscription = newsNotificationsEventsSubscription;

            Trace.TraceInformation($"There are {_newsProvider.UnreadNewsCount} unread news");

            // Subscriptions come before the initial silent-mode read and update, so a change
            // raised during construction still queues its own update.
            _notificationsProvider.OnChangedEvent += OnProductStateChanged;
            _newsProvider.Changed += (o, a) => UpdateNewsIconStateAsync();
            _newsNotificationsEventsSubscription.ShouldShowNewsNotificationsChangedEvent += couldShowNews =>
            {
                Trace.TraceInformation($"Silent mode is {(couldShowNews ? "off" : "on")}");
                _isSilentMode = !couldShowNews;
                UpdateNewsIconStateAsync();
            };
            _isSilentMode = !newsNotifications.ShouldShowNewsNotifications();
            UpdateNewsIconStateAsync();
        }


        /// <summary>
        /// Остановить анимацию иконки
        /// </summary>
        public void StopTrayIconAnimation()
        {
            // Clearing the stored flag too keeps the animation from restarting when a product
            // problem clears.
            _isTrayNewsIconAnimated = false;
            _trayIcon.SetNewsIconAnimation = false;
        }

        // Если в панели есть сообщение о неполадке - по нажатию на него сразу показывается ошибка
        // Нотификация протухнет через какое-то время и пропадет. После пропадания НЕ нужно показывать непрочитанные новости
        private void UpdateNewsIconStateAsync()
        {
            ExecuteAsync(() => UpdateNewsIconState(ShouldHideIcon()));
        }

        /// <summary>
        /// isNewsCountChanged is true for news and silent-mode changes, and false for product-state
        /// changes.
        /// </summary>
        private void UpdateNewsIconState(bool shouldHideIcon, bool isNewsCountChanged = true)
        {
            // Silent mode overrides everything. The animation flag is left unchanged, and leaving
            // silent mode passes isNewsCountChanged as true, which restarts the animation if
            // unread news exists.
            if (_isSilentMode)
            {
                _isTrayNewsIconVisible = false;
                _trayIcon.ShowNewsIcon = false;
                Trace.TraceInformation("Dont show news icon because of silence");
                return;
            }

            var hasUnreadNews = _newsProvider.HasUnreadNews;

            if (shouldHideIcon)
            {
                if (_isTrayNewsIconVisible)
                {
                    Trace.TraceInformation("There is product's problem: hide news icon");
                    _isTrayNewsIconVisible = false;

                    _trayIcon.SetNewsIconAnimation = false;
                    _trayIcon.ShowNewsIcon = false;
                }
                else if (isNewsCountChanged)
                {
                    Trace.TraceInformation("There is product's problem: should start news icon animation after it's gone");
                    // The icon is already hidden; only record whether to animate later.
                    _isTrayNewsIconAnimated = hasUnreadNews;
                }
                //else - ничего не делаем, иконка уже спрятана
            }
            else
            {
                _trayIcon.ShowNewsIcon = hasUnreadNews;

                // если новости свежие - анимируем иконку новостей в трее
                if (isNewsCountChanged && hasUnreadNews)
                {
                    Trace.TraceInformation("Fresh news is arrived. Tray icon animation is started.");
                    _trayIcon.SetNewsIconAnimation = true;
                    _isTrayNewsIconAnimated = true;
                }

                // A product-state update with no problem left and a pending animation restarts it,
                // since it was stopped while the icon was hidden.
                if (!isNewsCountChanged && _isTrayNewsIconAnimated)
                {
                    Trace.TraceInformation("Product's problem is gone: restart news icon animation");
                    _trayIcon.SetNewsIconAnimation = true;
                }

                _isTrayNewsIconVisible = hasUnreadNews;
            }
        }

        // Если в панели есть сообщение о неполадке - по нажатию на него сразу показывается ошибка
        // Нотификация протухнет через какое-то время и пропадет. После пропадания НЕ нужно показывать непрочитанные новости
        private void OnProductStateChanged(IList<NotificationGroup> groups,
            AggregatedProtectionStatus aggregatedProtectionStatus)
        {
            // Uses the groups delivered with the event, not a fresh read from the provider.
            ExecuteAsync(() => UpdateNewsIconState(ShouldHideIcon(groups), false));
        }

        // Не показываем рекламные новости, если есть нотификации с важностью >= предупреждения
        // Условие в некотором роде костыль. Изначально UI должен показывать только нотификации с типом отличным от рекламы (конечно если там есть карточка определённого типа)
        private bool ShouldHideIcon()
        {
            return ShouldHideIcon(_notificationsProvider.Groups);
        }

        private bool ShouldHideIcon(IEnumerable<NotificationGroup> groups)
        {
            // News groups are excluded so news cannot hide its own icon. Only Warning or Critical
            // hides it; an empty list gives false.
            return groups.Where(g => g.GroupId != GroupId.News)
                .Any(g => g.Severity == NotificationSeverity.Warning || g.Severity == NotificationSeverity.Critical);
        }

        private void ExecuteAsync(System.Action action)
        {
            // All icon updates go through the single-slot scheduler, so they run one at a time on
            // the same thread.
            Task.Factory.StartNew(action, CancellationToken.None, TaskCreationOptions.None, _taskScheduler);
        }
    }
}
