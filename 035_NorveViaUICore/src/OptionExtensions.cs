/*
 * Composes Option<T> values through extension methods. Chain is the base step: it runs a function
 * on a present value or a fallback on None, and Lift and others build on it or on HasValue
 * directly. Most methods return the option they were given or a new one, so calls can be strung
 * together, and conditional actions run only on the branch that matches.
 */
namespace NorveVia.UI.Core;

using NorveVia.UI.Framework.Guards;
using System;

public static class OptionExtensions
{
    public static Option<TOutput> Chain<TInput, TOutput>(this Option<TInput> input,
        Func<TInput, Option<TOutput>> outputFunc,
        Func<Option<TOutput>> defaultValueFunc)
        where TInput : class
        where TOutput : class
    {
        Guard.ArgumentIsNotNull(input);
        Guard.ArgumentIsNotNull(outputFunc);
        Guard.ArgumentIsNotNull(defaultValueFunc);

        // Only one of the two functions runs. The result of outputFunc is returned as is, so it
        // may itself be None.
        return input.HasValue
            ? outputFunc(input.Value)
            : defaultValueFunc();
    }

    public static Option<TOutput> Chain<TInput, TOutput>(this Option<TInput> input, Func<TInput, Option<TOutput>> outputFunc)
        where TInput : class
        where TOutput : class
    {
        Guard.ArgumentIsNotNull(outputFunc);
        Guard.ArgumentIsNotNull(input);

        // Passing Option.None<TOutput> as a method group makes the fallback give None.
        return Chain(input, outputFunc, Option.None<TOutput>);
    }
    
    public static Option<TOutput> Lift<TInput, TOutput>(this Option<TInput> input, Func<TInput, TOutput> outputFunc)
        where TInput : class
        where TOutput : class
    {
        Guard.ArgumentIsNotNull(outputFunc);
        Guard.ArgumentIsNotNull(input);

        // FromReference turns a null result of outputFunc into None rather than throwing, as Some
        // would.
        return Chain(input, inputValue => Option.FromReference(outputFunc(inputValue)));
    }

    public static TOutput? LiftToNullable<TInput, TOutput>(this Option<TInput> input, Func<TInput, TOutput> outputFunc)
        where TInput : class
        where TOutput : struct
    {
        Guard.ArgumentIsNotNull(outputFunc);
        Guard.ArgumentIsNotNull(input);

        // Example: Some("abc").LiftToNullable(s => s.Length) gives 3, while None gives null.
        return input.HasValue
            ? outputFunc(input.Value)
            : null;
    }
    
    /// <summary>
    /// It will throw an exception if the nested function is throw an exception.
    /// </summary>
    public static T UnwrapOrCreate<T>(this Option<T> option, Func<T> factory)
        where T : class
    {
        // The factory runs only for an empty option, and its result is returned unchecked.
        return option.HasValue ? option.Value : factory();
    }

    /// <summary>
    /// It will throw an exception if <typeparamref name="T">the type</typeparamref> does not have default constructor.
    /// </summary>
    public static T UnwrapOrCreate<T>(this Option<T> option)
        where T : class, new()
    {
        return option.UnwrapOrCreate(() => new T());
    }

    public static string GetStringOrEmpty(this Option<string> source)
    {
        return source.HasValue ? source.Value : string.Empty;
    }

    /// <summary>
    /// The same for the framework's option, which code in this namespace reaches through this class first.
    /// </summary>
    public static string GetStringOrEmpty(this NorveVia.UI.Framework.Eka.Optional.Option<string> source)
    {
        return source.HasValue ? source.Value : string.Empty;
    }

    public static Option<TInput> If<TInput>(this Option<TInput> o, Predicate<TInput> condition)
        where TInput : class
    {
        Guard.ArgumentIsNotNull(condition);
        // An empty option passes straight through, and a present value that fails the condition
        // becomes None.
        if (!o.HasValue)
            return o;
        return condition(o.Value) ? o : Option.None<TInput>();
    }

    public static Option<TInput> Do<TInput>(this Option<TInput> o, Action<TInput> action)
        where TInput : class
    {
        Guard.ArgumentIsNotNull(action);
        if (o.HasValue)
            action(o.Value);
        // Returns the same instance, so further calls can follow.
        return o;
    }
    
    public static Option<TInput> Otherwise<TInput>(this Option<TInput> o, Action action)
        where TInput : class
    {
        Guard.ArgumentIsNotNull(action);
        if (!o.HasValue)
            action();
        return o;
    }

    /// <summary>
    /// An empty option takes the factory's value; a present value stays and the factory is not run.
    /// </summary>
    public static Option<TInput> Otherwise<TInput>(this Option<TInput> o, Func<TInput> factory)
        where TInput : class
    {
        Guard.ArgumentIsNotNull(factory);
        // The guard in Some throws if the factory returns null.
        return o.HasValue ? o : Option.Some(factory());
    }

    /// <summary>
    /// The value, or null for an empty option.
    /// </summary>
    public static T? Unwrap<T>(this Option<T> option)
        where T : class
    {
        return option.HasValue ? option.Value : null;
    }

    public static Option<T> Optional<T>(this T? t)
        where T : class
    {
        // Example: a null reference becomes None, and any other reference is wrapped as a value.
        return Option.FromReference(t);
    }

    public static Option<T> As<T>(this object? t)
        where T : class
    {
        // A null and a value of another type both give None, because the as cast yields null for
        // each.
        return (t as T).Optional();
    }
}
