/*
 * Converts a type's full name into a percent-encoded string with Uri.EscapeDataString. The name
 * can come from a generic argument, a Type or a raw string, so characters such as '+' or '`' in
 * nested or generic names become %2B or %60.
 */
namespace NorveVia.Pure.RestoreTool.Common
{
    using System;

    using NorveVia.UI.Framework.Guards;

    public static class ClassNameEscapeHelper
    {
        public static string GetEscapedFullName<T>()
        {
            return GetEscapedName(typeof(T).FullName);
        }

        public static string GetEscapedName(this Type type)
        {
            Guard.ArgumentIsNotNull(type, nameof(type));
            return GetEscapedName(type.FullName);
        }

        public static string GetEscapedName(this string typeName)
        {
            return Uri.EscapeDataString(typeName);
        }
    }
}
