/*
 * Adds an extension method, Dump, to every object; it forwards its arguments unchanged to
 * ObjectDumper.Dump.
 */
using NorveVia.UI.Core.Services;

namespace NorveVia.UI.Core.Extensions
{
    public static class ObjectExtensions
    {
        public static string Dump(this object obj, int startIndentLevel = 0, int maxDepthLevel = -1)
        {
            return ObjectDumper.Dump(obj, startIndentLevel, maxDepthLevel);
        }
    }
}
