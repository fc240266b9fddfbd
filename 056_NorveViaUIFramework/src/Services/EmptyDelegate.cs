/*
 * Hands out a do-nothing instance of a delegate type, one per type, from a dictionary guarded by a
 * lock. Common types come prebuilt. Any other type is built once on first request, as an
 * expression tree with an empty body over the parameters of the delegate's Invoke, and is then
 * stored. Callers asking for the same type therefore share one instance.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;

namespace NorveVia.UI.Framework.Services
{
    public static class EmptyDelegate
    {
        public static T For<T>() where T : Delegate
        {
            // The lookup runs under the lock, so no read meets a concurrent add and two threads
            // never build and add the same type.
            lock (_cache)
            {
                if (!_cache.TryGetValue(typeof(T), out var d))
                {
                    // Every delegate type declares Invoke, so its parameters give the signature to
                    // mirror.
                    var invokeMethod = typeof(T).GetMethod(nameof(Action.Invoke));
                    // One parameter expression per Invoke parameter, in the same types and order;
                    // for example EventHandler<T> gives (object, T).
                    var parameters = invokeMethod.GetParameters().Select(p => System.Linq.Expressions.Expression.Parameter(p.ParameterType)).ToArray();
                    // The body is Expression.Empty(), which is of type void, so only delegates
                    // whose Invoke returns void can be built; for any other type Expression.Lambda
                    // throws.
                    var lambda = System.Linq.Expressions.Expression.Lambda<T>(
                        System.Linq.Expressions.Expression.Empty(),
                        parameters
                    );
                    var del = lambda.Compile();
                    _cache.Add(typeof(T), del);
                    return del;
                }

                return (T)d;
            }
        }

        public static EventHandler ForEventHandler() => For<EventHandler>();

        public static EventHandler<T> ForEventHandler<T>() where T : EventArgs => For<EventHandler<T>>();

        public static Action ForAction() => For<Action>();

        public static Action<TArg> ForAction<TArg>() => For<Action<TArg>>();

        public static Action<TArg1, TArg2> ForAction<TArg1, TArg2>() => For<Action<TArg1, TArg2>>();

        public static Action<TArg1, TArg2, TArg3> ForAction<TArg1, TArg2, TArg3>() => For<Action<TArg1, TArg2, TArg3>>();

        public static Action<TArg1, TArg2, TArg3, TArg4> ForAction<TArg1, TArg2, TArg3, TArg4>() => For<Action<TArg1, TArg2, TArg3, TArg4>>();

        /// <summary>
        /// Prebuilt entries need no expression compile, and their lambdas ignore every argument.
        /// </summary>
        private static readonly Dictionary<Type, Delegate> _cache = new Dictionary<Type, Delegate>
        {
            [typeof(Action)] = new Action(() => { }),
            [typeof(Action<bool>)] = new Action<bool>(a => { }),
            [typeof(Action<string>)] = new Action<string>(a => { }),
            [typeof(Action<int>)] = new Action<int>(a => { }),
            [typeof(Action<double>)] = new Action<double>(a => { }),
            [typeof(EventHandler)] = new EventHandler((a, b) => { }),
            [typeof(NotifyCollectionChangedEventHandler)] = new NotifyCollectionChangedEventHandler((a, b) => { }),
            [typeof(PropertyChangedEventHandler)] = new PropertyChangedEventHandler((a, b) => { }),
        };
    }
}
