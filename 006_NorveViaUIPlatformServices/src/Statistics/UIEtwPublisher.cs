/*
 * Writes UI events as self-describing ETW events under a fixed provider name and traces them to
 * the component log. The provider is created only when the OS major version is 6 or higher;
 * otherwise nothing is ever published. Events are written only while an ETW session has the
 * provider enabled.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.Tracing;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Platform.Services.Statistics
{
  public sealed class UIEtwPublisher : IUIEventHandler
  {
    private static readonly ComponentTracer Trace = ComponentTracer.Get("UIStatistics");

    private sealed class EtwPublisher
    {
      private const string ProviderName = "Daldario-UI";
      private readonly EventSource _provider = new(ProviderName, EventSourceSettings.EtwSelfDescribingEventFormat);

      public bool IsEnabled => _provider.IsEnabled();

      public void FireEvent(UIEventType eventType, string tag)
      {
        try
        {
          // The event name is the enum member name and the tag is the payload. Any exception is
          // swallowed and logged as a warning, so callers never see a failed write.
          _provider.Write(eventType.ToString(), tag);
          Trace.TraceDebug($"Etw event with type {eventType} and payload {tag} is published");
        }
        catch
        {
          Trace.TraceWarning($"Publishing ETW event {eventType} with payload {tag} failed");
        }
      }
    }

    private readonly Option<EtwPublisher> _etwPublisher = Option.None<EtwPublisher>();

    public UIEtwPublisher()
    {
      if (Environment.OSVersion.Version.Major >= 6)
      {
        _etwPublisher = Option.Some(new EtwPublisher());
      }
    }

    public void HandleEvent(UIEventType eventType, object source, string tag)
    {
      HandleEvent(eventType, tag);
    }

    public void HandleEvent(UIEventType eventType, string tag)
    {
      // Application start, activation and finish are traced even when no ETW listener is enabled.
      // Null or empty tags may be traced but are never published.
      if (NeedTraceAlways(eventType) || _etwPublisher.HasValue && _etwPublisher.Value.IsEnabled)
        Trace.TraceDebug($"Handle ETW event {eventType} with payload {tag}");
      if (!string.IsNullOrEmpty(tag))
      {
        DoIfEnabled((publisher) =>
        {
          publisher.FireEvent(eventType, tag);
        });
      }
    }

    private void DoIfEnabled(Action<EtwPublisher> traceAction)
    {
      _etwPublisher.If((p) => p.IsEnabled).Do(traceAction);
    }

    private bool NeedTraceAlways(UIEventType eventType)
    {
      return eventType switch
      {
        UIEventType.ApplicationStarted or UIEventType.ApplicationActivated or UIEventType.ApplicationFinished => true,
        _ => false,
      };
    }
  }
}
