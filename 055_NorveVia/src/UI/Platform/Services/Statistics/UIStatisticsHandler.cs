/*
 * Forwards UI statistics events to an IUiStatistics sender without doing the sending on the
 * caller's thread. HandleEvent is the entry point from the event dispatcher. It routes click and
 * page navigation events to the virtual send methods and ignores every other event type. Alert and
 * notification events are sent by calling the public methods directly. Each send method checks or
 * prepares its input on the calling thread. It then wraps the sender call, with any serialization
 * and tracing, in an action that ExecuteAsync hands to one shared task scheduler.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ksn.UiStatistics;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Core.Serialization;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Tasks;
using NorveVia.UI.Framework.ThirdParty.Threading;
using System.Threading.Tasks;

namespace NorveVia.UI.Platform.Services.Statistics
{
    using global::System.Text;

    /// <summary>
    /// This class handles events from <see cref="UIEventDispatcher"/> and sends if KSN UI statistics.
    /// </summary>
    public class UIStatisticsHandler : IUIEventHandler
    {
        private readonly IUiStatistics _sender;
        private readonly IStructSerializer _structSerializer;
        /// <summary>
        /// One scheduler instance, created with a limit of 1, is shared by every send this handler
        /// queues.
        /// </summary>
        private readonly TaskScheduler _taskScheduler = new LimitedTaskScheduler(1);

        private static readonly ComponentTracer Tracer = ComponentTracer.Get(CoreTraceComponents.Statistics);

        /// <summary>
        /// Initializes a new instance of the <see cref="UIStatisticsHandler"/> class.
        /// </summary>
        public UIStatisticsHandler(IUiStatistics sender, IStructSerializer structSerializer)
        {
            // Both dependencies are checked before either field is assigned, so a null argument
            // never leaves a partly built handler.
            Guard.ArgumentIsNotNull(sender, null, nameof(sender));
            Guard.ArgumentIsNotNull(structSerializer, null, nameof(structSerializer));

            _sender = sender;
            _structSerializer = structSerializer;
        }

        /// <inheritdoc />
        public void HandleEvent(UIEventType eventType, object source, string tag)
        {
            // Event types other than these three fall through without effect, so Loaded, focus and
            // layout events reach this handler but send nothing.
            switch (eventType)
            {
                case UIEventType.Click:
                    SendClick(source, tag);
                    break;
                case UIEventType.PageNavigation:
                    this.SendPageNavigationEvent(source, tag);
                    break;
                case UIEventType.PageBackNavigation:
                    this.SendPageBackNavigationEvent(source, tag);
                    break;
            }
        }

        /// <summary>
        /// Sends page navigation event.
        /// </summary>
        /// <param name="originalSource">Event source.</param>
        /// <param name="tag">Event tag.</param>
        public virtual void SendPageNavigationEvent(object originalSource, string tag)
        {
            // A null, empty or whitespace-only tag sends nothing, so a tag such as three spaces is
            // dropped here rather than queued.
            if (!string.IsNullOrWhiteSpace(tag))
            {
                this.ExecuteAsync(
                    () =>
                    {
                        Tracer.TraceInformation($"Sending PageNavigationEvent: {tag}");
                        _sender.PageNavigationEvent(tag);
                    });
            }
        }

        /// <summary>
        /// Sends page back navigation event.
        /// </summary>
        /// <param name="originalSource">Event source.</param>
        /// <param name="tag">Event tag.</param>
        public virtual void SendPageBackNavigationEvent(object originalSource, string tag)
        {
            // Unless a subclass overrides this method, back navigation goes through the same
            // PageNavigationEvent call as forward navigation and is sent exactly like it.
            this.SendPageNavigationEvent(originalSource, tag);
        }

        /// <summary>
        /// Sends click event.
        /// </summary>
        /// <param name="originalSource">Event source.</param>
        /// <param name="tag">Event tag.</param>
        public virtual void SendClick(object originalSource, string tag)
        {
            if (!string.IsNullOrWhiteSpace(tag))
            {
                this.ExecuteAsync(
                    () =>
                    {
                        Tracer.TraceInformation($"Sending ClickEvent: {tag}");
                        _sender.ClickEvent(tag);
                    });
            }
        }

        /// <summary>Send alert statistic.</summary>
        /// <param name="taskType">statistics task type.</param>
        /// <param name="result">dialog actions/user decision.</param>
        /// <param name="detectDanger">protection type.</param>
        /// <param name="data">Struct or class wraped in struct.</param>
        /// <typeparam name="T">Struct or class wraped in struct.</typeparam>
        public void SendAlertEvent<T>(string taskType, RequestResult result, uint detectDanger, T data)
        {
            Guard.ArgumentIsNotNullOrWhiteSpace(taskType, "taskType must not be null or white space", nameof(taskType));

            // AlertInfo is filled on the calling thread, so a null data throws here before
            // anything is queued. ResultAction is the numeric value of result, so an enum member
            // with value 2 becomes 2u.
            var alertInfo = new AlertInfo
            {
                TaskType = taskType,
                ResultAction = (uint)result,
                Name = data.GetType().ToString(),
                DetectDanger = detectDanger,
            };

            this.ExecuteAsync(
                () =>
                {
                    Tracer.TraceInformation($"Sending AlertEvent: TaskType={alertInfo.TaskType}, ResultAction={alertInfo.ResultAction}, Name={alertInfo.Name}, DetectDanger={alertInfo.DetectDanger}");
                    // Serialization runs inside the queued action, so its cost and any exception
                    // it throws stay on the scheduler instead of reaching the caller.
                    var bytes = this._structSerializer.Serialize(data, Encoding.UTF8);
                    _sender.AlertEvent(alertInfo, bytes);
                });
        }

        /// <summary>Send alert statistic.</summary>
        /// <param name="taskType">statistics task type.</param>
        /// <param name="result">dialog actions/user decision.</param>
        /// <param name="data">Struct.</param>
        public void SendAlertEvent(string taskType, RequestResult result, EkaStruct data)
        {
            Guard.ArgumentIsNotNullOrWhiteSpace(taskType, "taskType must not be null or white space", nameof(taskType));

            // This overload has no danger argument and always reports DetectDanger as 0.
            var alertInfo = new AlertInfo
            {
                TaskType = taskType,
                ResultAction = (uint)result,
                Name = data.GetType().ToString(),
                DetectDanger = 0
            };

            this.ExecuteAsync(
                () =>
                {
                    Tracer.TraceInformation($"Sending AlertEvent: TaskType={alertInfo.TaskType}, ResultAction={alertInfo.ResultAction}, Name={alertInfo.Name}");
                    // The data is passed as object together with its runtime type, so the
                    // serializer receives the concrete EkaStruct type rather than a generic
                    // parameter.
                    var bytes = this._structSerializer.Serialize((object)data, data.GetType(), Encoding.UTF8);
                    _sender.AlertEvent(alertInfo, bytes);
                });
        }

        /// <summary>Notification statistic send.</summary>
        /// <param name="notificationId">Notification id.</param>
        /// <param name="data"><see cref="BalloonNotificationStatistics"/></param>
        public void SendNotificationEvent(uint notificationId, BalloonNotificationStatistics data)
        {
            this.ExecuteAsync(
                () =>
                {
                    var bytes = this._structSerializer.Serialize(data, Encoding.UTF8);
                    _sender.NotificationEvent(notificationId, bytes);
                    // Unlike the other send methods, this one traces after the sender call, so the
                    // line appears only if serialization and sending did not throw.
                    Tracer.TraceInformation($"Send balloon statistics: NotificationID={data.NotificationId}, NotificationType={data.NotificationType}, Severity={data.Severity}, DisplayMode={data.DisplayMode}, ShowToast={data.ShowToast}, PlaySound={data.PlaySound}");
                });
        }

        private void ExecuteAsync(Action action)
        {
            // The returned task is discarded, so callers cannot await completion, and an exception
            // inside the action stays in that task instead of reaching the caller.
            Task.Factory.StartNew(
                action,
                System.Threading.CancellationToken.None,
                TaskCreationOptions.None,
                _taskScheduler);
        }
    }
}
