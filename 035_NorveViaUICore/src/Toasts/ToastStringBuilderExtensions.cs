/*
 * Fills a placeholder with generated content when the predicate holds and deletes it otherwise;
 * the factory is called only when it is needed.
 */
using System;
using System.Text;

namespace NorveVia.UI.Core.Toasts
{
    internal static class ToastStringBuilderExtensions
    {
        public static StringBuilder GetOptionalToastReplacement(this StringBuilder template, string key, Func<bool> isKeyReplaceable, Func<string> contentFactory)
        {
            return isKeyReplaceable() ? template.Replace(key, contentFactory()) : template.Replace(key, string.Empty);
        }
    }
}
