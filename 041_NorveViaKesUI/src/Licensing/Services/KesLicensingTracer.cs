using System.Collections.Generic;
using System.Linq;
using NorveVia.Kes.UI.Licensing.ViewModel.Hints;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kes.UI.Licensing.Services
{
    /// <summary>
    /// The licensing screens' trace: single messages, and lists written as a header line followed
    /// by one line per item.
    /// </summary>
    public static class KesLicensingTracer
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("Licensing");

        public static void TraceInformation(string message) => Tracer.TraceInformation(message);

        public static void TraceError(string message) => Tracer.TraceError(message);

        public static void TraceLicenseActions(string header, IEnumerable<KesLicenseAction> actions)
            => TraceList(header, actions.Select(action => action.ActionType.ToString()));

        public static void TraceLicenseHints(string header, IEnumerable<IKesLicenseHint> hints)
            => TraceList(header, hints.Select(hint => hint.ToString()));

        public static void TraceLicenseProperties<TProperty>(string header, IEnumerable<TProperty> properties)
            => TraceList(header, properties.Select(property => property.ToString()));

        private static void TraceList(string header, IEnumerable<string> items)
        {
            Tracer.TraceInformation(header);
            foreach (var item in items)
            {
                Tracer.TraceInformation("    " + item);
            }
        }
    }
}
