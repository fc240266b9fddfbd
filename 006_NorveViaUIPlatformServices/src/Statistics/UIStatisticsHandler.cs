/*
 * Forwards UI statistics (clicks, page navigation, alerts and balloon notifications) to an
 * IUiStatistics sender. Every send is queued as a task on one LimitedTaskScheduler created with a
 * limit of one, so callers return before the sender runs. Exceptions from the sender stay in the
 * discarded Task. Alert and notification payloads are serialized as UTF-8 by the injected
 * IStructSerializer inside the queued task.
 */
using System;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Diagnostics.CodeAnalysis;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ksn.UiStatistics;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Core.Serialization;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.ThirdParty.Threading;

namespace NorveVia.UI.Platform.Services.Statistics
{
  public class UIStatisticsHandler : IUIEventHandler
  {
    private static readonly ComponentTracer Tracer = ComponentTracer.Get(CoreTraceComponents.Statistics);
    private readonly IUiStatistics _sender;
    private readonly IStructSerializer _structSerializer;
    private readonly TaskScheduler _taskScheduler = new LimitedTaskScheduler(1);

    public UIStatisticsHandler(IUiStatistics sender, IStructSerializer structSerializer)
    {
      Guard.ArgumentIsNotNull(sender, null, nameof(sender));
      Guard.ArgumentIsNotNull(structSerializer, null, nameof(structSerializer));
      _sender = sender;
      _structSerializer = structSerializer;
    }

    public void HandleEvent(UIEventType eventType, object source, string tag)
    {
      // Only these three event types are handled, and every other type is ignored. The base send
      // methods ignore the source object; they are virtual, so a subclass may use it.
      switch (eventType)
      {
      case UIEventType.Click:
        SendClick(source, tag);
        break;
      case UIEventType.PageNavigation:
        SendPageNavigationEvent(source, tag);
        break;
      case UIEventType.PageBackNavigation:
        SendPageBackNavigationEvent(source, tag);
        break;
      }
    }

    public virtual void SendPageNavigationEvent(object originalSource, string tag)
    {
      // Null, empty or whitespace tags are dropped without queueing anything.
      if (!string.IsNullOrWhiteSpace(tag))
      {
        ExecuteAsync(() =>
        {
          Tracer.TraceInformation($"Sending PageNavigationEvent: {tag}");
          _sender.PageNavigationEvent(tag);
        });
      }
    }

    public virtual void SendPageBackNavigationEvent(object originalSource, string tag)
    {
      // Back navigation is reported exactly like forward navigation, through the same sender call.
      SendPageNavigationEvent(originalSource, tag);
    }

    public virtual void SendClick(object originalSource, string tag)
    {
      if (!string.IsNullOrWhiteSpace(tag))
      {
        ExecuteAsync(() =>
        {
          Tracer.TraceInformation($"Sending ClickEvent: {tag}");
          _sender.ClickEvent(tag);
        });
      }
    }

    public void SendAlertEvent<T>(string taskType, RequestResult result, uint detectDanger, T data)
    {
      Guard.ArgumentIsNotNullOrWhiteSpace(taskType, $"{nameof(taskType)} must not be null or white space", nameof(taskType));
      // AlertInfo is built on the caller's thread, so data must not be null because its GetType()
      // is called here. Name holds the runtime type's string form; for example, a List<int> gives
      // System.Collections.Generic.List`1[System.Int32]. Only serialization and sending are
      // deferred.
      AlertInfo alertInfo = new AlertInfo
      {
        TaskType = taskType,
        ResultAction = (uint)result,
        Name = data.GetType().ToString(),
        DetectDanger = detectDanger
      };
      ExecuteAsync(() =>
      {
        Tracer.TraceInformation($"Sending AlertEvent: {nameof(alertInfo.TaskType)}={alertInfo.TaskType}, " +
                                $"{nameof(alertInfo.ResultAction)}={alertInfo.ResultAction}, " +
                                $"{nameof(alertInfo.Name)}={alertInfo.Name}, " +
                                $"{nameof(alertInfo.DetectDanger)}={alertInfo.DetectDanger}");
        _sender.AlertEvent(alertInfo, _structSerializer.Serialize(data, Encoding.UTF8));
      });
    }

    public void SendAlertEvent(string taskType, RequestResult result, EkaStruct data)
    {
      Guard.ArgumentIsNotNullOrWhiteSpace(taskType, $"{nameof(taskType)} must not be null or white space", nameof(taskType));
      // Unlike the generic overload, DetectDanger is always 0 and the serializer is given the
      // runtime type of data explicitly.
      AlertInfo alertInfo = new AlertInfo
      {
        TaskType = taskType,
        ResultAction = (uint)result,
        Name = data.GetType().ToString(),
        DetectDanger = 0
      };
      ExecuteAsync(() =>
      {
        Tracer.TraceInformation($"Sending AlertEvent: {nameof(alertInfo.TaskType)}={alertInfo.TaskType}, " +
                                $"{nameof(alertInfo.ResultAction)}={alertInfo.ResultAction}, " +
                                $"{nameof(alertInfo.Name)}={alertInfo.Name}");
        _sender.AlertEvent(alertInfo, _structSerializer.Serialize(data, data.GetType(), Encoding.UTF8));
      });
    }

    public void SendNotificationEvent(uint notificationId, BalloonNotificationStatistics data)
    {
      ExecuteAsync(() =>
      {
        // The trace is written after the send, so it is missing if serialization or sending
        // throws.
        byte[] data1 = _structSerializer.Serialize(data, Encoding.UTF8);
        _sender.NotificationEvent((uint)notificationId, data1);
        Tracer.TraceInformation($"Send balloon statistics: " +
                                $"NotificationID={data.NotificationId}, " +
                                $"NotificationType={data.NotificationType}," +
                                $" Severity={data.Severity}, " +
                                $"DisplayMode={data.DisplayMode}, " +
                                $"ShowToast={data.ShowToast}, " +
                                $"PlaySound={data.PlaySound}");
      });
    }

    private void ExecuteAsync(Action action)
    {
      // With CancellationToken.None, a queued send cannot be cancelled, and the returned Task is
      // not kept.
      Task.Factory.StartNew(action, CancellationToken.None, TaskCreationOptions.None, _taskScheduler);
    }
  }
}
