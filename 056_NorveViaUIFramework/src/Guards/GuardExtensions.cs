using System;

namespace NorveVia.UI.Framework.Guards
{
    /// <summary>
    /// The checks of <see cref="Guard"/> in extension form, e.g. <c>value.EnsureArgumentIsNotNull()</c>.
    /// </summary>
    public static class GuardExtensions
    {
        public static T ArgumentIsNotNull<T>(this T obj, string message = null, string paramName = null,
            string parameterName = null, string argumentName = null, string optionalArgumentName = null)
            => Guard.ArgumentIsNotNull(obj, message, paramName, parameterName, argumentName, optionalArgumentName);

        public static T EnsureArgumentIsNotNull<T>(this T obj, string message = null, string paramName = null,
            string parameterName = null, string argumentName = null, string optionalArgumentName = null)
            => Guard.ArgumentIsNotNull(obj, message, paramName, parameterName, argumentName, optionalArgumentName);

        public static void ArgumentIsNotNullOrEmpty(this string value, string message = null, string paramName = null)
            => Guard.ArgumentIsNotNullOrEmpty(value, message, paramName);

        public static void ArgumentIsInstanceOfType<T>(this object obj, string message = null, string paramName = null)
            => Guard.ArgumentIsInstanceOfType<T>(obj, message, paramName);

        public static string EnsureArgumentIsNotNullOrEmpty(this string value, string message = null, string paramName = null)
            => Guard.EnsureArgumentIsNotNullOrEmpty(value, message, paramName);

        public static void ArgumentIsNotNullOrWhiteSpace(this string value, string message = null, string paramName = null)
            => Guard.ArgumentIsNotNullOrWhiteSpace(value, message, paramName);

        public static string EnsureArgumentIsNotNullOrWhiteSpace(this string value, string message = null, string paramName = null)
            => Guard.EnsureArgumentIsNotNullOrWhiteSpace(value, message, paramName);

        public static bool IsNotNullOrWhiteSpace(this string value, string message, string paramName = null)
            => Guard.IsNotNullOrWhiteSpace(value, message, paramName);

        public static TCollection EnsureArgumentCollectionIsNotNullOrEmpty<TCollection>(this TCollection collection, string message = null, string paramName = null)
            where TCollection : System.Collections.IEnumerable
            => Guard.EnsureArgumentCollectionIsNotNullOrEmpty(collection, message, paramName);

        public static T EnsureIsNotNull<T>(this T obj, string message = null, string propertyName = null)
            => Guard.EnsureIsNotNull(obj, message, propertyName);

        public static T NotNull<T>(this T obj, string paramName = null)
            => Guard.EnsureArgumentIsNotNull(obj, null, paramName);

        public static T EnsureIsNotNull<T>(this T? obj, string message = null, string propertyName = null) where T : struct
            => Guard.EnsureIsNotNull(obj, message, propertyName);

        public static T EnsureIsInstanceOfType<T>(this object obj, string message = null, string paramName = null)
            => Guard.EnsureIsInstanceOfType<T>(obj, message, paramName);

        public static T EnsureArgumentIsInstanceOfType<T>(this object obj, string message = null, string paramName = null, string parameterName = null)
            => Guard.EnsureArgumentIsInstanceOfType<T>(obj, message, paramName, parameterName);

        /// <summary>
        /// Reports a null value as <see cref="Guard.IsNotNull{T}"/> does, and hands the value on.
        /// </summary>
        public static T IsNotNull<T>(this T obj, string message = null, string paramName = null)
        {
            Guard.IsNotNull(obj, message, paramName);
            return obj;
        }

        public static T EnsureAssertion<T>(this T value, Func<T, bool> predicate, string message = null)
            => Guard.EnsureAssertion(value, predicate, message);
    }
}
