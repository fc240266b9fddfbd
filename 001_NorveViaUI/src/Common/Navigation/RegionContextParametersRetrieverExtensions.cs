/*
 * Reads typed values from a RegionContextParametersRetriever delegate. The delegate is called with
 * an optional region name and returns a key lookup, or null. Every overload funnels into the
 * out-parameter TryExtractParameter, which validates the arguments and casts the found value to T.
 */
using System.Diagnostics.CodeAnalysis;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Common.Navigation
{
    public static class RegionContextParametersRetrieverExtensions
    {
        public static T ExtractParameter<T>(this RegionContextParametersRetriever parametersRetriever, string key)
        {
            // The lookup runs with a null region name. Guard.Assert receives the lookup outcome
            // and the message for a missing key.
            Guard.Assert(TryExtractParameter<T>(parametersRetriever, key, out var result), $"parameter with key {key} wasn't found!");

            return result;
        }

        public static T ExtractParameter<T>(this RegionContextParametersRetriever parametersRetriever, string key, string regionName)
        {
            Guard.Assert(TryExtractParameter<T>(parametersRetriever, key, out var result, regionName), $"parameter with key {key} wasn't found in region {regionName}!");

            return result;
        }
        
        /// <summary>
        /// Returns defaultValue (default(T) when not given) when the key is missing or no parameters
        /// exist for the region.
        /// </summary>
        public static T? TryExtractParameter<T>(this RegionContextParametersRetriever parametersRetriever, string key, T? defaultValue = default)
        {
            // The region name is not passed, so the lookup uses the parameters the retriever
            // returns for a null region.
            return parametersRetriever.TryExtractParameter<T>(key, out var result)
                ? result
                : defaultValue;
        }

        public static bool TryExtractParameter<T>(this RegionContextParametersRetriever parametersRetriever, string key, [NotNullWhen(true)] out T? t, string? regionName = null)
        {
            Guard.ArgumentIsNotNull(parametersRetriever, null, nameof(parametersRetriever));
            Guard.ArgumentIsNotNullOrEmpty(key, $"{nameof(key)} must not be null or empty", nameof(key));

            // When the retriever returns null, ?. yields null rather than true, and control falls
            // through to the not-found path.
            var parameters = parametersRetriever(regionName);
            if (parameters?.TryGetValue(key, out object? resultValue) == true)
            {
                // This is a direct cast. A stored value of another type throws
                // InvalidCastException. A stored null becomes null for a reference T but throws
                // NullReferenceException for a value-type T.
                t = (T)resultValue!;
                return true;
            }

            t = default(T);
            return false;
        }
    }
}
