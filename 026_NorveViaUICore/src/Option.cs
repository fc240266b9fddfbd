/*
 * Builds Option and Nullable values. Some wraps a value after passing it through the not-null
 * guard, and FromReference picks the shared None for null. The MakeOptionFunc and MakeNullableFunc
 * overloads turn try-pattern methods, which return a bool and hand the result through an out
 * parameter, into plain functions: they return Option<T> for reference results and Nullable<T> for
 * struct results.
 */
using System;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core
{
    public static class Option
    {
        /// <summary>
        /// These delegates match the shape of Try methods with up to three inputs, such as
        /// Dictionary&lt;TKey, TValue&gt;.TryGetValue bound as TryGetFunc&lt;TKey, TValue&gt;.
        /// </summary>
        public delegate bool TryGetFunc<TResult>(out TResult value);
        public delegate bool TryGetFunc<in T1, TResult>(T1 arg1, out TResult value);
        public delegate bool TryGetFunc<in T1, in T2, TResult>(T1 arg1, T2 arg2, out TResult value);
        public delegate bool TryGetFunc<in T1, in T2, in T3, TResult>(T1 arg1, T2 arg2, T3 arg3, out TResult value);

        public static Option<T> Some<T>(T t) where T : class
        {
            // When t may be null, use FromReference, since this path routes t through the not-null
            // guard instead of yielding None.
            return Option<T>.CreateSomeInternal(Guard.EnsureArgumentIsNotNull(t, null, nameof(t)));
        }

        public static Option<T> None<T>() where T : class
        {
            return Option<T>.None;
        }

        public static Option<T> FromReference<T>(T t) where T : class
        {
            return t == null ? None<T>() : Some(t);
        }

        public static Func<Option<TResult>> MakeOptionFunc<TResult>(TryGetFunc<TResult> tryGetFunc) where TResult : class
        {
            // The wrapped method is called anew on every invocation of the returned function. On
            // true, its out value goes through Some and therefore the null guard. On false, the
            // out value is discarded and the shared None is returned.
            return () => tryGetFunc(out TResult result) ? Some(result) : None<TResult>();
        }

        public static Func<T1, Option<TResult>> MakeOptionFunc<T1, TResult>(TryGetFunc<T1, TResult> tryGetFunc) where TResult : class
        {
            return (arg1) => tryGetFunc(arg1, out TResult result) ? Some(result) : None<TResult>();
        }

        public static Func<T1, T2, Option<TResult>> MakeOptionFunc<T1, T2, TResult>(TryGetFunc<T1, T2, TResult> tryGetFunc) where TResult : class
        {
            return (arg1, arg2) => tryGetFunc(arg1, arg2, out TResult result) ? Some(result) : None<TResult>();
        }

        public static Func<T1, T2, T3, Option<TResult>> MakeOptionFunc<T1, T2, T3, TResult>(TryGetFunc<T1, T2, T3, TResult> tryGetFunc) where TResult : class
        {
            return (arg1, arg2, arg3) => tryGetFunc(arg1, arg2, arg3, out TResult result) ? Some(result) : None<TResult>();
        }

        /// <summary>
        /// This is the struct counterpart: a failed try yields an empty Nullable instead of None.
        /// </summary>
        public static Func<TResult?> MakeNullableFunc<TResult>(TryGetFunc<TResult> tryGetFunc) where TResult : struct
        {
            return () => tryGetFunc(out TResult result) ? new TResult?(result) : new TResult?();
        }

        public static Func<T1, TResult?> MakeNullableFunc<T1, TResult>(TryGetFunc<T1, TResult> tryGetFunc) where TResult : struct
        {
            // For example, int.TryParse bound as TryGetFunc<string, int> maps "42" to 42 and "x"
            // to null.
            return (arg) => tryGetFunc(arg, out TResult result) ? new TResult?(result) : new TResult?();
        }

        public static Func<T1, T2, TResult?> MakeNullableFunc<T1, T2, TResult>(TryGetFunc<T1, T2, TResult> tryGetFunc) where TResult : struct
        {
            return (arg1, arg2) => tryGetFunc(arg1, arg2, out TResult result) ? new TResult?(result) : new TResult?();
        }

        public static Func<T1, T2, T3, TResult?> MakeNullableFunc<T1, T2, T3, TResult>(TryGetFunc<T1, T2, T3, TResult> tryGetFunc) where TResult : struct
        {
            return (arg1, arg2, arg3) => tryGetFunc(arg1, arg2, arg3, out TResult result) ? new TResult?(result) : new TResult?();
        }
    }
}
