/*
 * Binds view-model properties by name to members of a model object, so property getters and
 * setters can delegate to GetValue and SetValue. A derived class calls Bind for each property.
 * Bind turns the model expression into a getter and a change-detecting setter and stores both in a
 * dictionary under the property name. SetValue runs that setter, which ignores equal values and
 * otherwise writes through ChangeModel, traces the change and runs callbacks before
 * PropertyChanged is raised. Bind must be called for a name before GetValue or SetValue use it.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using JetBrains.Annotations;
using NorveVia.Kis.UI.Settings.Common;
using NorveVia.UI.Core.Expressions;
using NorveVia.UI.Framework.Disposables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Settings.ViewModel.Common
{
    public abstract class BindableViewModel<TModel> : BaseViewModel
        where TModel : class
    {
        /// <summary>
        /// Runtime name of the concrete subclass, used as the prefix of every change trace line.
        /// </summary>
        private readonly string _className;

        /// <summary>
        /// Read on every get and set rather than cached, so a subclass may return a different
        /// instance over time and the bound accessors follow it.
        /// </summary>
        protected abstract TModel Model { get; }

        protected BindableViewModel()
            : this("Settings")
        {
        }

        /// <summary>
        /// The flag is per thread, so suppressing on one thread does not hide values traced from
        /// another.
        /// </summary>
        [ThreadStatic]
        private static bool _suppressValuesTracing;

        /// <summary>
        /// Keyed by view-model property name; binding the same name again replaces the earlier
        /// accessor.
        /// </summary>
        private readonly IDictionary<string, ModelPropertyAccessor> _modelPropertyAccessors = new Dictionary<string, ModelPropertyAccessor>();

        protected BindableViewModel(string traceComponent)
            : base(traceComponent)
        {
            _className = GetType().Name;
        }

        protected virtual void Bind<TValue>(
            string propertyName,
            Expression<Func<TModel, TValue>> propertyExpression,
            Action<TValue> propertyChanged = null)
        {
            Guard.ArgumentIsNotNull(propertyName, nameof(propertyName));
            Guard.ArgumentIsNotNull(propertyExpression, nameof(propertyExpression));

            var accessor = PropertyHelper<TModel>.GetPropertyAccessor(propertyExpression);
            // Getter and setter are stored as untyped delegates, so GetValue and SetValue must use
            // the same TValue given here or the cast throws InvalidCastException.
            _modelPropertyAccessors[propertyName] = new ModelPropertyAccessor
                                                    {
                                                        Getter = new Func<TValue>(() => accessor.Getter(Model)),
                                                        Setter = MakePropertySetter(propertyName, accessor, propertyChanged),
                                                    };
        }

        protected virtual TValue GetValue<TValue>([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            Guard.ArgumentIsNotNull(propertyName, nameof(propertyName));

            var getter = (Func<TValue>) GetSettingsPropertyAccessor(propertyName).Getter;
            return getter();
        }

        [System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        protected virtual bool SetValue<TValue>(string propertyName, TValue value, Action onChanged = null)
        {
            Guard.ArgumentIsNotNull(propertyName, nameof(propertyName));

            var setter = (Func<TValue, bool>) GetSettingsPropertyAccessor(propertyName).Setter;
            // The setter returns false for an equal value, and then neither onChanged nor
            // PropertyChanged runs. When the value changes, Bind's callback and OnModelChanged run
            // inside the setter, then onChanged, then the notification.
            if (setter(value))
            {
                onChanged?.Invoke();
                RaisePropertyChanged(propertyName);
                return true;
            }

            return false;
        }

        /// <summary>
        /// SetValue for the calling property. A call with a name and a string value binds to the
        /// named form above, which takes priority.
        /// </summary>
        protected bool SetValue<TValue>(TValue value, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null, Action onChanged = null)
            => SetValue(propertyName, value, onChanged);

        private Func<TValue, bool> MakePropertySetter<TValue>(
            string propertyName,
            PropertyAccessor<TModel, TValue> accessor,
            Action<TValue> propertyChanged = null)
        {
            return value =>
                   {
                       // Uses EqualityComparer<TValue>.Default, so reference types that do not
                       // override Equals compare by identity. Example: a model value of 5 and a
                       // new value of 5 return false with no trace.
                       var oldValue = accessor.Getter(Model);

                       if (EqualityComparer<TValue>.Default.Equals(oldValue, value))
                           return false;

                       // The write goes through the overridable ChangeModel so a subclass can
                       // route it elsewhere; OnModelChanged then receives Model read again after
                       // the write.
                       ChangeModel(model => accessor.Setter(model, value));

                       TracePropertyChanged(propertyName, oldValue, value);
                       propertyChanged?.Invoke(value);
                       OnModelChanged(Model);

                       return true;
                   };
        }

        private void TracePropertyChanged<TValue>(string propertyName, TValue oldValue, TValue newValue)
        {
            if (_suppressValuesTracing)
            {
                Tracer.TraceInformation($"{_className}: {propertyName} has been changed");
            }
            else
            {
                Tracer.TraceInformation($"{_className}: {propertyName} has been changed from '{oldValue}' to '{newValue}'");
            }
        }

        protected virtual void ChangeModel(Action<TModel> change) => change(Model);

        protected virtual void OnModelChanged(TModel model)
        {
        }

        /// <summary>
        /// Disposing sets the flag to false, not back to its earlier value, so nested scopes end at
        /// the first disposal; dispose on the thread that created the scope.
        /// </summary>
        protected IDisposable SuppressValuesTracing()
        {
            _suppressValuesTracing = true;
            return Disposable.Create(() => _suppressValuesTracing = false);
        }

        private ModelPropertyAccessor GetSettingsPropertyAccessor(string propertyName)
        {
            if (!_modelPropertyAccessors.TryGetValue(propertyName, out var accessor))
                throw new InvalidOperationException($"Property '{propertyName}' not registered");

            return accessor;
        }

        private struct ModelPropertyAccessor
        {
            public Delegate Getter { get; set; }
            public Delegate Setter { get; set; }
        }
    }
}
