/*
 * Builds a lazy sequence of verdicts for the connected access point. The sequence is always a
 * signal-strength verdict followed by one channel verdict. Because Decide is an iterator, its
 * argument guards run only when enumeration starts, not at the call. On the 2.4 band, heavy
 * overlap is reported first, then a same-channel neighbour at similar strength, otherwise a good
 * channel. On other bands, only the overlap count decides.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.WiFiAnalyzer.ViewModel;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.WiFiAnalyzer.Models
{
    public sealed class VerdictDecider : IVerdictDecider
    {
        public IEnumerable<WifiVerdict> Decide(AccessPointViewModel connectedAccessPoint, ICollection<AccessPointViewModel> accessPoints)
        {
            Guard.ArgumentIsNotNull(connectedAccessPoint, nameof(connectedAccessPoint));
            Guard.ArgumentIsNotNull(accessPoints, nameof(accessPoints));

            yield return GetStrengthVerdict(connectedAccessPoint);

            if (connectedAccessPoint.WifiBand == WifiBand.Band24)
            {
                if (connectedAccessPoint.Overlapping >= CrossingThreshold)
                {
                    // Heavy overlap counts as the point's own wide channel when the width exceeds
                    // 20; otherwise the channel is treated as overloaded.
                    yield return connectedAccessPoint.ChannelWidth > WideChannelsWidth
                        ? WifiVerdict.WideWidthChannel
                        : WifiVerdict.OverloadedChannel_24;
                }
                else if (accessPoints.Any(ap => ap != connectedAccessPoint &&
                                                ap.Channel == connectedAccessPoint.Channel &&
                                                Math.Abs(ap.Rssi - connectedAccessPoint.Rssi) < FrequencyThreshold))
                {
                    yield return WifiVerdict.StrongNeighbour;
                }
                else
                {
                    yield return WifiVerdict.GoodChannel;
                }
            }
            else
            {
                // Any positive overlap on these bands counts as a strong neighbour.
                yield return connectedAccessPoint.Overlapping <= 0 
                    ? WifiVerdict.GoodChannel : WifiVerdict.StrongNeighbour;
            }
        }

        /// <summary>
        /// Folds the strength classes into three verdicts, and all weak classes give WeakSignal.
        /// Any enum value not listed throws rather than being guessed.
        /// </summary>
        private WifiVerdict GetStrengthVerdict(AccessPointViewModel connectedAccessPoint)
        {
            SignalStrength strength = SignalStrengthDecider.GetSignalStrength(connectedAccessPoint.Rssi);
            switch (strength)
            {
                case SignalStrength.VeryGood:
                    return WifiVerdict.StrongSignal;
                case SignalStrength.Okay:
                    return WifiVerdict.AverageSignal;
                case SignalStrength.NotGood:
                case SignalStrength.Unusable:
                case SignalStrength.Off:
                    return WifiVerdict.WeakSignal;
                default:
                    throw new UnexpectedValueException(strength);
            }
        }

        /// <summary>
        /// CrossingThreshold is compared with the overlap count, FrequencyThreshold with the RSSI
        /// gap, and WideChannelsWidth with the channel width.
        /// </summary>
        private const int CrossingThreshold = 5;
        private const int FrequencyThreshold = 20;
        private const int WideChannelsWidth = 20;
    }
}
