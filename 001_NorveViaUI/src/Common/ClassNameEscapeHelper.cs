/*
 * Percent-encodes a type's full name with Uri.EscapeDataString so it can sit inside a URI
 * component; a nested name such as Outer+Inner becomes Outer%2BInner.
 */
using System;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Common;

public static class ClassNameEscapeHelper
{
    public static string GetEscapedFullName<T>()
    {
        return GetEscapedName(typeof(T).FullName!);
    }

    public static string GetEscapedName(this Type type)
    {
        Guard.ArgumentIsNotNull(type);
        return GetEscapedName(type.FullName!);
    }

    public static string GetEscapedName(string typeName)
    {
        // Null or empty names give an empty string and never reach EscapeDataString.
        if (string.IsNullOrEmpty(typeName)) return string.Empty;

        return Uri.EscapeDataString(typeName);
    }
}
