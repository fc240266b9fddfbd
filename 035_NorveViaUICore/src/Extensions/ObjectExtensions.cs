using System.Runtime.CompilerServices;
using System.Linq.Expressions;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Extensions;

public static class ObjectExtensions
{
    /// <summary>
    /// Dumps any object, including null. Errors come back as an empty string instead of an
    /// exception.
    /// </summary>
    public static string Dump(this object obj, int startIndentLevel = 0, int maxDepthLevel = -1)
    {
        return Services.ObjectDumper.Dump(obj, startIndentLevel, maxDepthLevel);
    }

    /// <summary>
    /// The structural comparison of the framework's object extensions, under the name that callers in
    /// this namespace reach first.
    /// </summary>
    public static bool StructuralEquals(object objX, object objY) =>
        NorveVia.UI.Framework.Eka.Extensions.Objects.ObjectExtensions.StructuralEquals(objX, objY);
}
