/*
 * Gives factory methods for Option<T>, plus adapters that turn Try-pattern delegates (a bool
 * result and an out value) into functions. For reference types those functions return an Option,
 * and for value types a nullable. Each adapter captures the delegate and calls it again on every
 * call of the returned function, so no result is cached.
 */
namespace NorveVia.UI.Core;

using NorveVia.UI.Framework.Guards;

public static class Option
{
    public static Option<T> Some<T>(T t)
        where T : class
    {
        // Some rejects null through the guard, so FromReference is the entry point when the value
        // may be null.
        Guard.ArgumentIsNotNull(t);
        return Option<T>.CreateSomeInternal(t);
    }
    
    public static Option<T> None<T>()
        where T : class
    {
        // Returns the shared static None instance; HasValue tests reference identity with it, so
        // it reads false here.
        return Option<T>.None;
    }
    
    public static Option<T> FromReference<T>(T? t)
        where T : class
    {
        return t is null ? None<T>() : Some(t);
    }

    public static Func<Option<TResult>> MakeOptionFunc<TResult>(TryGetFunc<TResult> tryGetFunc)
        where TResult : class
    {
        // If the delegate returns true but leaves a null out value, Some throws through its guard
        // instead of giving None.
        return () => tryGetFunc(out var result)
            ? Some(result)
            : None<TResult>();
    }

    public static Func<T1, Option<TResult>> MakeOptionFunc<T1, TResult>(TryGetFunc<T1, TResult> tryGetFunc)
        where TResult : class
    {
        return arg1 => tryGetFunc(arg1, out var arg) 
            ? Some(arg)
            : None<TResult>();
    }
    
    public static Func<T1, T2, Option<TResult>> MakeOptionFunc<
        T1, T2, TResult>(TryGetFunc<T1, T2, TResult> tryGetFunc)
        where TResult : class
    {
        return (arg1, arg2) => tryGetFunc(arg1, arg2, out var arg) 
            ? Some(arg)
            : None<TResult>();
    }
    
    public static Func<T1, T2, T3, Option<TResult>> MakeOptionFunc<T1, T2, T3, TResult>(
        TryGetFunc<T1, T2, T3, TResult> tryGetFunc)
        where TResult : class
    {
        return (arg1, arg2, arg3) => tryGetFunc(arg1, arg2, arg3, out var arg) 
            ? Some(arg)
            : None<TResult>();
    }

    public static Func<TResult?> MakeNullableFunc<TResult>(TryGetFunc<TResult> tryGetFunc)
        where TResult : struct
    {
        return () => tryGetFunc(out var result)
            ? new TResult?(result)
            : default(TResult?);
    }

    /// <summary>
    /// Example: wrapping int.TryParse gives a function that maps "42" to 42 and "x" to null.
    /// </summary>
    public static Func<T1, TResult?> MakeNullableFunc<T1, TResult>(TryGetFunc<T1, TResult> tryGetFunc)
        where TResult : struct
    {
        return arg1 => tryGetFunc(arg1, out var arg) 
            ? new TResult?(arg) 
            : default(TResult?);
    }
    
    public static Func<T1, T2, TResult?> MakeNullableFunc<T1, T2, TResult>(TryGetFunc<T1, T2, TResult> tryGetFunc)
        where TResult : struct
    {
        return (arg1, arg2) => tryGetFunc(arg1, arg2, out var arg)
            ? new TResult?(arg) 
            : default(TResult?);
    }
    
    public static Func<T1, T2, T3, TResult?> MakeNullableFunc<T1, T2, T3, TResult>(
        TryGetFunc<T1, T2, T3, TResult> tryGetFunc)
        where TResult : struct
    {
        return (arg1, arg2, arg3) => tryGetFunc(arg1, arg2, arg3, out var arg) 
            ? new TResult?(arg) 
            : default(TResult?);
    }

    /// <summary>
    /// The out value is only used when the delegate returns true.
    /// </summary>
    public delegate bool TryGetFunc<TResult>(out TResult value);

    public delegate bool TryGetFunc<in T1, TResult>(T1 arg1, out TResult value);

    public delegate bool TryGetFunc<in T1, in T2, TResult>(T1 arg1, T2 arg2, out TResult value);

    public delegate bool TryGetFunc<in T1, in T2, in T3, TResult>(T1 arg1, T2 arg2, T3 arg3, out TResult value);
}
