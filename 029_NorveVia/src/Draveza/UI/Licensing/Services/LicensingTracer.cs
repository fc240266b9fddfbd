/*
 * Writes license property lists to the "Licensing" trace component as single messages. Property
 * lists are written one entry per line under the description. Hidden-property collections go on
 * one line, comma-separated, with markers for null and empty.
 */
using NorveVia.Kis.UI.Licensing.ViewModel.Properties;
using NorveVia.UI.Framework.Log;
using System;
using System.Collections.Generic;
using System.Linq;

namespace NorveVia.Kis.UI.Licensing.Services
{
    public static class LicensingTracer
    {
        public static void TraceLicenseProperties(string description, IEnumerable<BaseLicensePropertyInfo> properties)
        {
            // Select throws on a null sequence, while null entries print as "<null>". An example
            // line is "SomeInfo { Property: X, Value: Y }".
            Trace.TraceInformation($"{description}{Environment.NewLine}{string.Join(Environment.NewLine, properties.Select(LicensePropertyToString))}");
        }

        public static void TraceHiddenPropertiesByRebranding(string description, ICollection<LicenseProperty> properties)
        {
            // A null collection prints as "<null>" and an empty one as "<empty>", so these cases
            // are not logged as a bare description.
            Trace.TraceInformation($"{description} {CollectionToString(properties, p => p.ToString())}");
        }

        private static string LicensePropertyToString(BaseLicensePropertyInfo property)
        {
            return property == null
                ? "<null>"
                : $"{property.GetType().Name} {{ Property: {property.Property}, Value: {property.Value} }}";
        }

        private static string CollectionToString<T>(ICollection<T> source, Func<T, string> elementToString)
        {
            if (source == null)
                return "<null>";

            return source.Count == 0
                ? "<empty>"
                : string.Join(", ", source.Select(elementToString));
        }

        private static readonly ComponentTracer Trace = ComponentTracer.Get("Licensing");
    }
}
