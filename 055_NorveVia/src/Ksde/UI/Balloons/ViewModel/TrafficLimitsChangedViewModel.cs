/*
 * View model for the traffic limit change balloon. It traces the direction of the change and the
 * new limit in bytes, then copies both into Increased and TrafficLimitBytes.
 */
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Ksde.UI.Balloons;

namespace NorveVia.Ksde.UI.Balloons.ViewModel
{

    /// <summary>
    /// Модель представления баллуна об изменении лимита трафика.
    /// </summary>
    public sealed class TrafficLimitsChangedViewModel : BalloonNotificationViewModel<TrafficLimitsChangedEventData>
    {
        public TrafficLimitsChangedViewModel(BalloonNotification balloonNotification) : base(balloonNotification)
        {
            // Example: with TrafficWasIncreased true and a limit of 1073741824, the trace reads
            // "Traffic limits increased. New limit: 1073741824".
            BalloonTracer.TraceInformation("Traffic limits {0}. New limit: {1}", Data.TrafficWasIncreased ? "increased" : "decreased", Data.TrafficLimitBytes);
            Increased = Data.TrafficWasIncreased;
            TrafficLimitBytes = Data.TrafficLimitBytes;
        }

        public bool Increased { get; }
        public ulong TrafficLimitBytes { get; }
    }
}
