using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using System;

namespace NorveVia.UI.Framework.Eka.Extensions.Optional
{
    public static class OptionExtensions
    {
        /// <summary>
        /// Wraps a reference as an option; null becomes None.
        /// </summary>
        public static Option<T> ToOption<T>(this T value)
            where T : class => Option.FromReference(value);

        /// <summary>
        /// Monadic bind: runs outputFunc on the value when present, otherwise asks defaultValueFunc
        /// for the result; exactly one of the two is called.
        /// </summary>
        public static Option<TOutput> Chain<TInput, TOutput>(this Option<TInput> option, Func<TInput, Option<TOutput>> outputFunc, Func<Option<TOutput>> defaultValueFunc)
            where TInput : class
            where TOutput : class
        {
            option.ArgumentIsNotNull();
            outputFunc.ArgumentIsNotNull();
            defaultValueFunc.ArgumentIsNotNull();

            return option.HasValue
                ? outputFunc(option.Value)
                : defaultValueFunc();
        }

        public static Option<TOutput> Chain<TInput, TOutput>(this Option<TInput> option, Func<TInput, Option<TOutput>> outputFunc)
            where TInput : class
            where TOutput : class
        {
            option.ArgumentIsNotNull();
            outputFunc.ArgumentIsNotNull();

            // The default is None, so an empty input stays empty through the chain.
            return option.Chain(outputFunc, Option.None<TOutput>);
        }

        // if you need a function applied only when the value is there (but you don't want to produce another option), this fuction is your guy
        // or the other way around when you need an ability to transfer from Option to Nullable
        public static Option<TOutput> Lift<TInput, TOutput>(this Option<TInput> option, Func<TInput, TOutput> outputFunc) 
            where TInput : class 
            where TOutput : class
        {
            option.ArgumentIsNotNull();
            outputFunc.ArgumentIsNotNull();

            // A null result from outputFunc becomes None rather than an error, because
            // FromReference is used instead of Some.
            return option.Chain(inputValue => Option.FromReference(outputFunc(inputValue)));
        }

        // requires the Option class as the contract
        public static TOutput? LiftToNullable<TInput, TOutput>(this Option<TInput> option, Func<TInput, TOutput> outputFunc)
            where TInput : class
            where TOutput : struct
        {
            option.ArgumentIsNotNull();
            outputFunc.ArgumentIsNotNull();

            // The cast to TOutput? is needed so both branches of the conditional share the
            // nullable type.
            return option.HasValue ? (TOutput?)outputFunc(option.Value) : null;
        }

        // Extracts value from the option or creates one bz the provided factory
        public static T UnwrapOrCreate<T>(this Option<T> option, Func<T> factory)
            where T : class
        {
            option.ArgumentIsNotNull();
            factory.ArgumentIsNotNull();

            // The factory runs only when the option is empty, so a costly creation is skipped when
            // a value exists.
            return option.HasValue ? option.Value : factory();
        }

        // Extracts value from the option or creates one using parametrless constructor
        public static T UnwrapOrCreate<T>(this Option<T> option) where T : class, new() 
        {
            option.ArgumentIsNotNull();

            return option.UnwrapOrCreate(() => new T());
        }

        // the collapse of Option into the value itself or to null
        // Use UnwrapOrCreate is possible, since Unwrap disturbs with adding ?, but if you sure - go ahead
        public static T? Unwrap<T>(this Option<T> option)
            where T : class
        {
            option.ArgumentIsNotNull();

            // Returns null for None, so the caller must check the result again.
            return option.HasValue ? option.Value : null;
        }

        // we can't use TryGetValue schema because of restriction of the optional types
        // we can't use TestValue schema because value will be stored into the lambda
        // so we chose If. Take that Filter from C++11 LINQ, Scala, Ocaml
        public static Option<T> If<T>(this Option<T> option, Predicate<T> condition)
            where T : class
        {
            option.ArgumentIsNotNull();
            condition.ArgumentIsNotNull();

            // An empty option is returned as-is and the predicate never runs.
            if (!option.HasValue)
                return option;

            return condition(option.Value) 
                ? option
                : Option.None<T>();
        }

        // we case to invoke 'side' actions, like log and etc
        public static Option<T> Do<T>(this Option<T> option, Action<T> action)
            where T : class
        {
            // Unlike the other helpers the option itself is not null-checked, so a null option
            // throws NullReferenceException here.
            action.ArgumentIsNotNull();

            if (option.HasValue)
                action(option.Value);

            // Returns the same instance so calls can keep chaining after the side effect.
            return option;
        }

        public static Option<T> Otherwise<T>(this Option<T> option, Action action)
            where T : class
        {
            // As in Do, a null option is not guarded and fails on HasValue.
            action.ArgumentIsNotNull();

            if (!option.HasValue)
                action();

            return option;
        }
    }
}
