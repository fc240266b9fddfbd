using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Threading;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Storage.Mutable;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.Threading.Timers;
using NorveVia.UI.Framework.Threading.Timers.Internals;

namespace NorveVia.UI.Framework.Mvvm
{
    /// <summary>
    /// Base of view models: property change notification, and work on the UI thread.
    /// </summary>
    public abstract class BaseViewModel : BaseAppObject, INotifyPropertyChanged
    {
        protected BaseViewModel() : base() { }

        protected BaseViewModel(string traceComponent) : base(traceComponent) { }

        protected BaseViewModel(ComponentTracer tracer) : base(tracer) { }

        protected BaseViewModel(ComponentTracerParameters tracerParameters) : base(tracerParameters) { }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Timers created by view models tick on the UI dispatcher.
        /// </summary>
        internal sealed override ITimer CreateTimerCore(Action tickAction, MutableParameter<TimeSpan> interval) => new DispatcherServiceTimer(this, tickAction, interval);

        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            OnPropertyChanged(propertyName);
        }

        /// <summary>
        /// Called after each PropertyChanged notice; subclasses react to their own changes here.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
        }

        /// <summary>
        /// Raises PropertyChanged for each of the properties, in order.
        /// </summary>
        protected void RaisePropertyChanged(params string[] propertyNames)
        {
            foreach (var propertyName in propertyNames)
            {
                RaisePropertyChanged(propertyName);
            }
        }

        /// <summary>
        /// Raises PropertyChanged for each property that the expressions read, in order.
        /// </summary>
        protected void RaisePropertyChanged(params Expression<Func<object>>[] propertyExpressions)
        {
            foreach (var propertyExpression in propertyExpressions)
            {
                RaisePropertyChanged(GetPropertyName(propertyExpression));
            }
        }

        /// <summary>
        /// Raises PropertyChanged for the property that the expression reads, e.g. <c>() => Name</c>.
        /// </summary>
        protected void RaisePropertyChanged<T>(Expression<Func<T>> propertyExpression)
        {
            RaisePropertyChanged(GetPropertyName(propertyExpression));
        }

        /// <summary>
        /// An empty property name tells the bindings that every property may have changed.
        /// </summary>
        protected void RaiseAllPropertiesChanged()
        {
            RaisePropertyChanged(string.Empty);
        }

        /// <summary>
        /// Stores the value and raises PropertyChanged when it differs from the stored one.
        /// Returns whether it differed.
        /// </summary>
        protected bool SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }

            field = value;
            RaisePropertyChanged(propertyName);
            return true;
        }

        /// <summary>
        /// As <see cref="SetProperty{T}(ref T, T, string)"/>, then runs <paramref name="onChanged"/>
        /// when the value changed.
        /// </summary>
        protected bool SetProperty<T>(ref T field, T value, Action onChanged, [CallerMemberName] string propertyName = null)
        {
            if (!SetProperty(ref field, value, propertyName))
            {
                return false;
            }

            onChanged?.Invoke();
            return true;
        }

        /// <summary>
        /// As <see cref="SetProperty{T}(ref T, T, Action, string)"/>, handing the new value to
        /// <paramref name="onChanged"/>. A parameterless anonymous method fits both; it takes the
        /// <see cref="Action"/> overload.
        /// </summary>
        [OverloadResolutionPriority(-1)]
        protected bool SetProperty<T>(ref T field, T value, Action<T> onChanged, [CallerMemberName] string propertyName = null)
        {
            if (!SetProperty(ref field, value, propertyName))
            {
                return false;
            }

            onChanged?.Invoke(value);
            return true;
        }

        /// <summary>
        /// As <see cref="SetProperty{T}(ref T, T, string)"/>, handing the old and the new value to
        /// <paramref name="onChanged"/> when the value changed. A parameterless anonymous method
        /// takes the <see cref="Action"/> overload.
        /// </summary>
        [OverloadResolutionPriority(-1)]
        protected bool SetProperty<T>(ref T field, T value, Action<T, T> onChanged, [CallerMemberName] string propertyName = null)
        {
            T oldValue = field;
            if (!SetProperty(ref field, value, propertyName))
            {
                return false;
            }

            onChanged?.Invoke(oldValue, value);
            return true;
        }

        /// <summary>
        /// As <see cref="SetProperty{T}(ref T, T, string)"/>, for the property that the expression reads.
        /// </summary>
        protected bool SetProperty<T>(ref T field, T value, Expression<Func<T>> propertyExpression)
        {
            return SetProperty(ref field, value, GetPropertyName(propertyExpression));
        }

        protected Task InUiAsync(Action action, DispatcherPriority? priority = null, TimeSpan? delay = null, System.Threading.CancellationToken? cancellationToken = null) =>
            Executers.InUiAsync(action, priority, delay, cancellationToken);

        protected Task<TResult> InUiAsync<TResult>(Func<TResult> action, DispatcherPriority? priority = null) => Executers.InUiAsync(action, priority);

        protected Task InTpAsync(Action action, TimeSpan? delay = null, System.Threading.CancellationToken? cancellationToken = null) =>
            Executers.InTpAsync(action, delay, cancellationToken);

        internal static string GetPropertyName<T>(Expression<Func<T>> propertyExpression)
        {
            var body = propertyExpression?.Body;
            if (body is UnaryExpression unary)
            {
                body = unary.Operand;
            }

            return (body as MemberExpression)?.Member.Name
                ?? throw new ArgumentException("The expression must read a property.", nameof(propertyExpression));
        }
    }
}
