using System.Text;
using NorveVia.UI.Framework.Extensions.Shared;

namespace NorveVia.UI.Core.Extensions;

public static class EnumerableDumpExtensions
{
    /// <summary>
    /// Makes 'ObjectDump' for each object in enumerable
    /// </summary>
    /// <typeparam name="T">Type of elements</typeparam>
    /// <param name="source">Source</param>
    /// <param name="multipleLines">When 'false' dumps each element on single line</param>
    /// <param name="indent">Indent all elements dump. Influence only with 'multipleLines = true'</param>
    /// <returns>Dump string</returns>
    public static string? Dump<T>(this IEnumerable<T>? source, bool multipleLines = false, bool indent = false)
    {
        // A null source gives an empty string, not null.
        if (source == null)
        {
            return string.Empty;
        }

        // In multi-line mode each element starts on a new line and no comma is used. In
        // single-line mode elements are joined with ", ".
        var firstSymbol = multipleLines ? Environment.NewLine : string.Empty;
        var indentLevel = indent ? 1 : 0;
        var separator = multipleLines ? "" : ", ";

        return string.Join(separator, source.Select(obj =>
        {
            var builder = new StringBuilder();
            builder.Append(firstSymbol);
            // Strings are shifted instead of dumped, so they are not wrapped in quotes or given a
            // type header.
            builder.Append(obj is string str? str.ShiftRight(indentLevel, false) : obj.Dump(indentLevel));
            return builder.ToString();
        }));
    }

    /// <summary>
    /// Makes 'ObjectDump' for each object in dictionary
    /// </summary>
    /// <typeparam name="TKey">Type of key</typeparam>
    /// <typeparam name="TValue">Type of value</typeparam>
    /// <param name="source">Source</param>
    /// <param name="multipleLines">When 'false' dumps each element on single line</param>
    /// <param name="indent">Indent all elements dump. Influence only with 'multipleLines = true'</param>
    /// <returns>Dump string</returns>
    public static string? Dump<TKey, TValue>(this IDictionary<TKey, TValue>? source, bool multipleLines = false, bool indent = false)
    {
        // Each pair is formatted with its key and value ToString, not dumped deeply.
        return (source?.Select(kvp => $"{kvp.Key}: {kvp.Value}")).Dump(multipleLines, indent);
    }
}
