/*
 * Wraps possibly-missing class references in Option<T> and turns Try-style functions (bool result
 * plus an out value) into functions that return Option<T> or a nullable struct. Option<T> has
 * private constructors, so instances come only from the static None singleton or from
 * CreateSomeInternal, which Option.Some calls after its null guard. Presence is decided by
 * reference identity against None, so any instance other than None counts as having a value.
 */
using System;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core
{
    public static class Option
    {
        public delegate bool TryGetFunc<TResult>(out TResult value);

        public delegate bool TryGetFunc<in T1, TResult>(T1 arg1, out TResult value);

        public delegate bool TryGetFunc<in T1, in T2, TResult>(T1 arg1, T2 arg2, out TResult value);

        public delegate bool TryGetFunc<in T1, in T2, in T3, TResult>(T1 arg1, T2 arg2, T3 arg3, out TResult value);

        /// <summary>
        /// The argument goes through Guard.EnsureArgumentIsNotNull before wrapping, so a Some is
        /// always built from the guard's result rather than directly from t.
        /// </summary>
        public static Option<T> Some<T>(T t) where T : class
        {
            return Option<T>.CreateSomeInternal(Guard.EnsureArgumentIsNotNull(t, null, "t"));
        }

        public static Option<T> None<T>() where T : class
        {
            return Option<T>.None;
        }

        public static Option<T> FromReference<T>(T t) where T : class
        {
            return (t == null) ? None<T>() : Some(t);
        }

        /// <summary>
        /// A true result becomes Some(out value), so the out value also passes the null guard in
        /// Some; a false result gives None and the out value is discarded.
        /// </summary>
        public static Func<Option<TResult>> MakeOptionFunc<TResult>(TryGetFunc<TResult> tryGetFunc) where TResult : class
        {
            return () => ((!tryGetFunc.Invoke(out TResult arg)) ? None<TResult>() : Some(arg));
        }

        public static Func<T1, Option<TResult>> MakeOptionFunc<T1, TResult>(TryGetFunc<T1, TResult> tryGetFunc) where TResult : class
        {
            return (T1 arg1) => tryGetFunc.Invoke(arg1, out var arg) ? Some(arg) : None<TResult>();
        }

        public static Func<T1, T2, Option<TResult>> MakeOptionFunc<T1, T2, TResult>(TryGetFunc<T1, T2, TResult> tryGetFunc) where TResult : class
        {
            return (T1 arg1, T2 arg2) => tryGetFunc.Invoke(arg1, arg2, out var arg) ? Some(arg) : None<TResult>();
        }

        public static Func<T1, T2, T3, Option<TResult>> MakeOptionFunc<T1, T2, T3, TResult>(TryGetFunc<T1, T2, T3, TResult> tryGetFunc) where TResult : class
        {
            return (T1 arg1, T2 arg2, T3 arg3) => tryGetFunc.Invoke(arg1, arg2, arg3, out var arg) ? Some(arg) : None<TResult>();
        }

        /// <summary>
        /// Struct version of the adapter: a false result gives an empty TResult? rather than None,
        /// so callers test HasValue on the nullable.
        /// </summary>
        public static Func<TResult?> MakeNullableFunc<TResult>(TryGetFunc<TResult> tryGetFunc) where TResult : struct
        {
            return () => tryGetFunc(out var value) ? ((TResult?)value) : new TResult?();
        }

        public static Func<T1, TResult?> MakeNullableFunc<T1, TResult>(TryGetFunc<T1, TResult> tryGetFunc) where TResult : struct
        {
            return (T1 arg) => tryGetFunc(arg, out var value) ? ((TResult?)value) : new TResult?();
        }

        public static Func<T1, T2, TResult?> MakeNullableFunc<T1, T2, TResult>(TryGetFunc<T1, T2, TResult> tryGetFunc) where TResult : struct
        {
            return (T1 arg1, T2 arg2) => tryGetFunc(arg1, arg2, out var value) ? ((TResult?)value) : new TResult?();
        }

        public static Func<T1, T2, T3, TResult?> MakeNullableFunc<T1, T2, T3, TResult>(TryGetFunc<T1, T2, T3, TResult> tryGetFunc) where TResult : struct
        {
            return (T1 arg1, T2 arg2, T3 arg3) => tryGetFunc(arg1, arg2, arg3, out var value) ? ((TResult?)value) : new TResult?();
        }
    }
    public sealed class Option<T> where T : class
    {
        private readonly T _value;

        /// <summary>
        /// The single empty instance; HasValue compares against it, so it must never be replaced or
        /// copied into a new instance.
        /// </summary>
        public static Option<T> None { get; } = new Option<T>();

        public T Value
        {
            get
            {
                if (HasValue)
                {
                    return _value;
                }
                // Reading Value on None throws instead of returning the default(T) held in _value.
                throw new NotSupportedException("There is no value.");
            }
        }

        public bool HasValue => !ReferenceEquals(this, None);

        public override bool Equals(object obj)
        {
            if (!(obj is Option<T> option))
            {
                return false;
            }
            // Two Nones are equal; a Some equals another Some only when object.Equals holds for
            // their values; None never equals a Some, and any object that is not an Option<T>
            // compares false.
            return (!HasValue && !option.HasValue) || (HasValue && option.HasValue && object.Equals(Value, option.Value));
        }

        public override int GetHashCode()
        {
            // Some hashes through its value's GetHashCode via LiftToNullable; if that yields null,
            // the hash falls back to 0.
            return OptionExtensions.LiftToNullable(this, (T o) => o.GetHashCode()) ?? 0;
        }

        public static bool operator ==(Option<T> obj1, Option<T> obj2)
        {
            // The casts to object force reference comparison, so this operator does not call
            // itself; for example, two null references are equal, and a null against any instance
            // is not equal.
            if ((object)obj1 == obj2)
            {
                return true;
            }
            if ((object)obj1 == null)
            {
                return false;
            }
            if ((object)obj2 == null)
            {
                return false;
            }
            return ((object)obj1).Equals((object)obj2);
        }

        public static bool operator !=(Option<T> obj1, Option<T> obj2)
        {
            return !(obj1 == obj2);
        }

        internal static Option<T> CreateSomeInternal(T t)
        {
            return new Option<T>(t);
        }

        /// <summary>
        /// Only used to build None, so _value holds null there.
        /// </summary>
        private Option()
        {
            _value = default(T);
        }

        private Option(T t)
        {
            _value = t;
        }
    }
}
