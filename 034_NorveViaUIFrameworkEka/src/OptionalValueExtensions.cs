using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.UI.Framework.Eka
{
    /// <summary>
    /// The value-side forms of <see cref="Option"/> that callers importing this namespace use.
    /// </summary>
    public static class OptionalValueExtensions
    {
        public static Option<T> Some<T>(this T value)
            where T : class => Option.Some(value);

        public static bool HasNoValue<T>(this Option<T> option)
            where T : class => !option.HasValue;
    }
}
