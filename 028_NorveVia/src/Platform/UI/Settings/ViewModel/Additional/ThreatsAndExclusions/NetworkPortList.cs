/*
 * Parses and formats port lists written as "80, 8000-8080", keeping one entry per single port or
 * range. `Parse` strips spaces, splits on commas and then on dashes, and gives up entirely on the
 * first bad range. Adding ranges and formatting them only have an effect when `T` is
 * `ApplicationTrafficPorts`. For any other `T`, parsing adds nothing and each entry formats as an
 * empty string.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Platform.UI.Settings.ViewModel.Additional.ThreatsAndExclusions
{
    public sealed class NetworkPortList<T> : IEnumerable<T> where T : new()
    {
        public NetworkPortList() : this(Enumerable.Empty<T>())
        {
        }

        public NetworkPortList(IEnumerable<T> networkPortList)
        {
            Guard.ArgumentIsNotNull(networkPortList);

            // Copies the input into a new list, so later changes to the source sequence don't
            // reach this instance.
            _portRanges = networkPortList.ToList();
        }

        public static NetworkPortList<T> Parse(string networkPortsString)
        {
            Guard.ArgumentIsNotNull(networkPortsString);

            var result = new NetworkPortList<T>();
            // Trace for "80, 8000-8080": this yields ["80"] and ["8000","8080"], which become
            // ranges 80–80 and 8000–8080.
            var networkPortRanges = networkPortsString
                .Replace(" ", "")
                .Split(',')
                .Where(portRange => portRange.Length != 0)
                .Select(portRange => portRange.Split('-'));

            foreach (var networkPortRange in networkPortRanges)
            {
                // A failure discards any ranges already added and returns a fresh empty list.
                if (!result.TryAddRange(networkPortRange))
                {
                    return new NetworkPortList<T>();
                }
            }

            return result;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public IEnumerator<T> GetEnumerator()
        {
            return _portRanges.GetEnumerator();
        }

        public override string ToString()
        {
            return string.Join(", ", _portRanges.Select(ConvertNetworkPortRangeToString));
        }

        /// <summary>
        /// Returns false without adding anything if a piece is not a port or the pieces are out of
        /// order. When `T` is `ApplicationTrafficPorts`, it adds one entry from the first piece to
        /// the last; for other `T` it adds nothing but still returns true.
        /// </summary>
        private bool TryAddRange(IEnumerable<string> range)
        {
            // Each piece must parse as a `ushort` (0–65535). For "80-" the trailing empty piece
            // fails, and so does "70000".
            var ports = range.Select(TryParsePort).ToList();

            if (ports.Any(port => port == null))
            {
                return false;
            }

            // Pieces must be non-decreasing, so "9000-80" is rejected while "80-80" passes. A
            // three-piece input like "1-5-9" passes and is stored as 1–9.
            if (!ports.SequenceEqual(ports.OrderBy(port => port)))
            {
                return false;
            }

            // ReSharper disable once SuspiciousTypeConversion.Global
            ((object)_portRanges as List<ApplicationTrafficPorts>)?.Add(new ApplicationTrafficPorts()
                                                                {
                                                                    From = ports.First().Value,
                                                                    To = ports.Last().Value
                                                                });
            return true;
        }

        private static ushort? TryParsePort(string port)
        {
            // Invariant culture keeps parsing independent of the user's regional settings.
            return ushort.TryParse(port, NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out ushort parsedResult)
                ? parsedResult
                : (ushort?)null;
        }

        private static string ConvertNetworkPortRangeToString(T portRange)
        {
            // ReSharper disable once SuspiciousTypeConversion.Global
            if (portRange is ApplicationTrafficPorts)
            {
                // ReSharper disable once SuspiciousTypeConversion.Global
                var intPortRange = portRange as ApplicationTrafficPorts;

                // A single-port entry prints as "80"; a range prints as "8000-8080".
                return intPortRange.From == intPortRange.To
                       ? intPortRange.From.ToString(CultureInfo.InvariantCulture)
                       : intPortRange.From + "-" + intPortRange.To;
            }

            return string.Empty;
        }

        private readonly List<T> _portRanges;
    }
}
