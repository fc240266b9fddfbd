/*
 * Base for localized report events: keeps one static, concurrent memoizer that turns an enum
 * value, or an error number when the value is null, into a string from a report localization file.
 * The cached key is the whole tuple of file, key prefix, value, error and subscription-term flag.
 */
using NorveVia.UI.Core;
using NorveVia.UI.Core.Localization.Resources;

namespace NorveVia.UI.Platform.Reports.Model.Common
{
    public abstract class LocalizedEvent
    {
        protected static readonly FuncConcurrentMemoizer<(ReportLocFiles, string, Enum, int?, bool), string> LocalizeEnumWithCaching;

        static LocalizedEvent()
        {
            LocalizeEnumWithCaching = new FuncConcurrentMemoizer<(ReportLocFiles, string, Enum, int?, bool), string>(x => LocalizeEnum(x));
        }

        public static void ResetLocalizationCache()
        {
            LocalizeEnumWithCaching.Reset();
        }

        private static string Localize(ReportLocFiles scope, string key, bool supportSubscriptionTerm = false)
        {
            // Maps the ReportLocFiles value to its file name before the resource lookup.
            return Localize(ReportLocFileProvider.GetReportLocFile(scope), key, supportSubscriptionTerm);
        }

        private static string Localize(string scope, string key, bool supportSubscriptionTerm = false)
        {
            return LocalizedResourcesProvider.GetResourceString(key, scope, supportSubscriptionTerm);
        }

        private static string LocalizeEnum((ReportLocFiles Scope, string KeyPrefix, Enum Value, int? Error, bool SupportSubscriptionTerm) tuple)
        {
            // The key is the prefix plus the enum name: prefix "Result_" and value Blocked give
            // "Result_Blocked". A null value appends the Error number instead, and if both are
            // null only the prefix remains.
            return Localize(tuple.Scope, tuple.KeyPrefix + (tuple.Value?.ToString() ?? tuple.Error?.ToString()), tuple.SupportSubscriptionTerm);
        }
    }
}
