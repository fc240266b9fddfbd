/*
 * Holds an optional reference. The single shared None instance marks absence, and any other
 * instance, built through CreateSomeInternal, carries a value. Equality and the == and !=
 * operators treat two None as equal and compare two present values by their own Equals.
 */
using System;

namespace NorveVia.UI.Core
{
    public sealed class Option<T> where T : class
    {
        public static Option<T> None { get; } = new Option<T>();

        public T Value => HasValue ? _value : throw new NotSupportedException("There is no value.");
        /// <summary>
        /// Presence is decided by identity with the None singleton rather than by inspecting
        /// _value, so None must remain the one instance made by the parameterless constructor.
        /// </summary>
        public bool HasValue => !ReferenceEquals(this, None);

        public override bool Equals(object obj)
        {
            var anotherOption = obj as Option<T>;

            if(anotherOption == null)
                return false;

            if(!HasValue && !anotherOption.HasValue)
                return true;

            // The static object.Equals defers to the value's own Equals, so two options wrapping
            // equal but distinct strings compare equal.
            return HasValue && anotherOption.HasValue && Equals(Value, anotherOption.Value);
        }

        /// <summary>
        /// Falls back to 0 when the lifted hash is null.
        /// </summary>
        public override int GetHashCode() => _value.LiftToNullable(o => o.GetHashCode()) ?? 0;

        public static bool operator ==(Option<T> obj1, Option<T> obj2)
        {
            // ReferenceEquals covers both-null and same-instance; the object casts below keep the
            // null checks from re-entering this operator.
            if(ReferenceEquals(obj1, obj2))
                return true;

            if((object) obj1 == null)
                return false;
            if((object) obj2 == null)
                return false;

            return obj1.Equals(obj2);
        }

        public static bool operator !=(Option<T> obj1, Option<T> obj2)
        {
            return !(obj1 == obj2);
        }

        internal static Option<T> CreateSomeInternal(T t) => new Option<T>(t);

        private readonly T _value;

        private Option()
        {
        }

        private Option(T t)
        {
            _value = t;
        }
    }
}
