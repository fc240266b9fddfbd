/*
 * Turns a TechnicalId into a compact "key:value;key:value" string and back, with
 * DataContractJsonSerializer doing the JSON work both ways. Serialize writes JSON, then strips
 * quotes and braces and swaps commas for the separator. Deserialize rebuilds JSON by quoting each
 * token, swapping separators back and wrapping the result in braces. Members left null are omitted
 * by the data contract, so only set fields appear.
 */
namespace NorveVia.UI.Common.Statistic.UiEventStatistics
{
    using System;
    using System.IO;
    using System.Runtime.Serialization.Json;
    using System.Text;
    using System.Text.RegularExpressions;
    using NorveVia.UI.Core.Log;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;

    /// <summary>
    /// Helper for serializing/deserializing technical id.
    /// </summary>
    public static class TechnicalIdSerializer
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.Statistics);

        /// <summary>
        /// Replaces every JSON comma, so members are written as viewmodel:A;control:B.
        /// </summary>
        private const char Separator = ';';

        /// <summary>
        /// Serializes id and converts to optimized view: without quotes, additional open/close braces, commas. Result example: "view:ApplicationsViewModel;viewmodel:ApplicationsViewModel;control:FocusableControl".
        /// </summary>
        /// <param name="id">Technical id view.</param>
        /// <returns>Serialized view.</returns>
        public static string Serialize(TechnicalId id)
        {
            Guard.ArgumentIsNotNull(id);

            using (var stream = new MemoryStream())
            {
                var serializer = new DataContractJsonSerializer(typeof(TechnicalId));
                serializer.WriteObject(stream, id);
                var result = Encoding.UTF8.GetString(stream.ToArray(), 0, (int)stream.Length);
                // For {"viewmodel":"A","control":"B"} this yields viewmodel:A;control:B, and
                // spaces are then removed.
                var optimResult = new Regex(@"[""{}]").Replace(result, "")
                                              .Replace(',', Separator)
                                              .Replace(" ", "");

                Trace.TraceInformation($"Serialized techId:{optimResult}");
                return optimResult;
            }
        }

        /// <summary>
        /// Deserializes from optimized view to <see cref="TechnicalId"/>.
        /// </summary>
        /// <param name="techId">Serialized technical id.</param>
        /// <returns>New <see cref="TechnicalId"/> instance.</returns>
        public static TechnicalId Deserialize(string techId)
        {
            Trace.TraceInformation($"Deserializing techId:{techId}");

            // Only runs of letters, digits, dots and underscores are quoted, so
            // viewmodel:A;control:B becomes {"viewmodel":"A","control":"B"}, and values such as
            // Type.Value keep their dot.
            var optimTechIdString = "{" + new Regex(@"([A-Za-z0-9\._]+)")
                                            .Replace(techId, "\"$1\"")
                                            .Replace(Separator, ',') + "}";

            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(optimTechIdString)))
            {
                var serializer = new DataContractJsonSerializer(typeof(TechnicalId));
                var id = serializer.ReadObject(stream) as TechnicalId;
                // The result is cast with as, so anything other than a TechnicalId becomes null,
                // and the guard rejects it with the input string in its message.
                Guard.IsNotNull(id, $"cannot deserialize {techId} as {nameof(TechnicalId)} object");

                return id;
            }
        }
    }
}
