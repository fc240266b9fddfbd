using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace NorveVia.UI.Framework.Events
{
    /// <summary>
    /// Wraps an event handler so that the event source holds the handler's target only weakly.
    /// </summary>
    public static class WeakEventHandlerFactory
    {
        /// <summary>
        /// Returns a delegate of the handler's type that calls the handler while its target lives.
        /// The first call after the target has been collected passes the wrapper to
        /// <paramref name="unsubscribe"/> instead, so the source can drop it. A handler without a
        /// target (a static method) is returned as it is.
        /// </summary>
        public static TDelegate Wrap<TDelegate>(TDelegate handler, Action<TDelegate> unsubscribe) where TDelegate : Delegate
        {
            if (handler == null)
            {
                throw new ArgumentNullException(nameof(handler));
            }

            if (handler.Target == null)
            {
                return handler;
            }

            var relay = new Relay<TDelegate>(handler, unsubscribe);
            var invoke = typeof(TDelegate).GetMethod(nameof(Action.Invoke));
            var parameters = invoke.GetParameters().Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
            var arguments = Expression.NewArrayInit(typeof(object), parameters.Select(p => Expression.Convert(p, typeof(object))));
            var call = Expression.Call(Expression.Constant(relay), typeof(Relay<TDelegate>).GetMethod(nameof(Relay<TDelegate>.Invoke)), arguments);
            var body = invoke.ReturnType == typeof(void) ? (Expression)call : Expression.Convert(call, invoke.ReturnType);
            var wrapper = Expression.Lambda<TDelegate>(body, parameters).Compile();
            relay.Wrapper = wrapper;
            return wrapper;
        }

        private sealed class Relay<TDelegate> where TDelegate : Delegate
        {
            private readonly WeakReference _target;
            private readonly MethodInfo _method;
            private readonly Action<TDelegate> _unsubscribe;

            public Relay(TDelegate handler, Action<TDelegate> unsubscribe)
            {
                _target = new WeakReference(handler.Target);
                _method = handler.Method;
                _unsubscribe = unsubscribe;
            }

            public TDelegate Wrapper { get; set; }

            public object Invoke(object[] arguments)
            {
                var target = _target.Target;
                if (target == null)
                {
                    _unsubscribe?.Invoke(Wrapper);
                    return _method.ReturnType.IsValueType && _method.ReturnType != typeof(void) ? Activator.CreateInstance(_method.ReturnType) : null;
                }

                try
                {
                    return _method.Invoke(target, arguments);
                }
                catch (TargetInvocationException exception) when (exception.InnerException != null)
                {
                    System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(exception.InnerException).Throw();
                    throw;
                }
            }
        }
    }
}
