/*
 * Helpers around Option: unwrapping a string option to empty, wrapping a reference, and casting
 * with as before wrapping, so a value of another type is wrapped the same way as null.
 */
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.UI.Core
{
    public static class OptionExtensions
    {
        public static string GetStringOrEmpty(this Option<string> source) => source.HasValue ? source.Value : string.Empty;

        public static Option<T> Optional<T>(this T t)
            where T : class =>
            Option.FromReference(t);

        public static Option<T> As<T>(this object t)
            where T : class =>
            (t as T).Optional();
    }
}
