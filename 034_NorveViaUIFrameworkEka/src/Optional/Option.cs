/*
 * Represents a reference that may be absent. Each closed Option<T> has one shared None instance,
 * and every other instance wraps a non-null value. Instances come only through the Option helpers,
 * and FromReference turns null into None. Equality compares the wrapped values, not the wrapper
 * instances.
 */
using NorveVia.UI.Framework.Guards;
using System;

namespace NorveVia.UI.Framework.Eka.Optional
{
    public sealed class Option<T>
        where T : class
    {
        public T Value
        {
            get
            {
                if (!HasValue)
                    throw new NotSupportedException("There is no value.");

                return _value;
            }
        }

        /// <summary>
        /// This works because None is the only instance built by the parameterless constructor.
        /// </summary>
        public bool HasValue => !ReferenceEquals(this, None);

        public override bool Equals(object obj)
        {
            var option = obj as Option<T>;
            if (option == null)
                return false;

            if (!HasValue && !option.HasValue)
                return true;
            // Two Some options are equal when object.Equals holds for their values, so separate
            // wrappers of equal strings compare equal.
            if (HasValue && option.HasValue)
                return Equals(Value, option.Value);

            return false;
        }

        /// <summary>
        /// None hashes to 0, and Some uses its value's hash, which keeps hashing consistent with
        /// Equals.
        /// </summary>
        public override int GetHashCode() => HasValue ? Value.GetHashCode() : 0;

        public static bool operator ==(Option<T> obj1, Option<T> obj2)
        {
            if (ReferenceEquals(obj1, obj2))
                return true;

            if (obj1 is null)
                return false;

            if (obj2 is null)
                return false;

            return obj1.Equals(obj2);
        }

        public static bool operator !=(Option<T> obj1, Option<T> obj2) => !(obj1 == obj2);

        public static Option<T> None { get; } = new Option<T>();

        // Private constructors so that nothing instantiates this type except us
        private Option()
        {
            _value = default(T);
        }

        /// <summary>
        /// EnsureArgumentIsNotNull is applied here, so a Some never holds null. Use FromReference
        /// when the value may be null.
        /// </summary>
        private Option(T t) => _value = t.EnsureArgumentIsNotNull();

        internal static Option<T> CreateSome(T t) => new Option<T>(t);

        private readonly T _value;
    }

    public static class Option
    {
        public static Option<T> Some<T>(T t)
            where T : class => Option<T>.CreateSome(t);

        public static Option<T> None<T>()
            where T : class => Option<T>.None;

        public static Option<T> FromReference<T>(T t)
            where T : class => t is null ? None<T>() : Some(t);
    }
}
