/*
 * Fills one placeholder in a StringBuilder in place. The content factory runs only when the
 * predicate is true; otherwise the key is replaced with an empty string, so no placeholder text
 * survives.
 */
namespace NorveVia.UI.Platform.Toasts
{
    using System;
    using System.Text;

    internal static class ToastStringBuilderExtensions
    {
        public static StringBuilder GetOptionalToastReplacement(this StringBuilder template, string key, Func<bool> isKeyReplaceable,
            Func<string> contentFactory)
        {
            return isKeyReplaceable()
                ? template.Replace(key, contentFactory())
                : template.Replace(key, string.Empty);
        }
    }
}
