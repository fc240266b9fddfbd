/*
 * Maps named view-model properties onto properties of registered model objects so a derived view
 * model can read and write them by name. RegisterModel stores, per model type, a delegate that
 * fetches the model and one that applies a change to it. The binder from ForModel then turns each
 * Bind call into a getter and a setter stored under the property name. GetValue and SetValue look
 * those up, so the order is RegisterModel, then Bind, then access. A successful set traces the
 * change, calls OnModelChanged and raises PropertyChanged.
 */
namespace NorveVia.Kis.UI.Settings.ViewModel.Common
{
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;
    using NorveVia.UI.Framework.Disposables;
    using NorveVia.UI.Framework.Mvvm;
    using NorveVia.UI.Core.Expressions;
    using System;
    using System.Collections.Generic;
    using System.Linq.Expressions;

    public abstract class MultiBindableViewModel : BaseViewModel
    {
        private readonly string _className;

        /// <summary>
        /// Because the flag is per thread, SuppressValuesTracing only affects traces written on the
        /// thread that called it; while set, traces omit the old and new values.
        /// </summary>
        [ThreadStatic]
        private static bool _suppressValuesTracing;

        protected MultiBindableViewModel()
        {
            this._className = this.GetType().Name;
        }

        protected abstract ComponentTracer Tracer { get; }

        /// <summary>
        /// Keyed by model type, so registering the same type again replaces its descriptor, but
        /// bindings made earlier keep the delegates they captured.
        /// </summary>
        private IDictionary<Type, ModelDescriptor> _models = new Dictionary<Type, ModelDescriptor>();

        /// <summary>
        /// Keyed by view property name; binding the same name again replaces the earlier getter and
        /// setter.
        /// </summary>
        private readonly IDictionary<string, ModelPropertyAccessor> _modelPropertyAccessors =
                            new Dictionary<string, ModelPropertyAccessor>();

        protected void RegisterModel<TModel>(Func<TModel> modelAccessor) =>
            this.RegisterModel(modelAccessor, change => change(modelAccessor()));

        protected IPropertyBinder<TModel> RegisterModel<TModel>(
            Func<TModel> modelAccessor,
            Action<Action<TModel>> modelModificator)
        {
            Guard.ArgumentIsNotNull(modelAccessor);
            Guard.ArgumentIsNotNull(modelModificator);

            this._models[typeof(TModel)] = new ModelDescriptor
            {
                Accessor = modelAccessor,
                Modificator = modelModificator
            };

            return this.ForModel<TModel>();
        }

        protected IPropertyBinder<TModel> ForModel<TModel>() => new PropertyBinder<TModel>(this);

        protected virtual TValue GetValue<TValue>(string propertyName)
        {
            Guard.ArgumentIsNotNull(propertyName);

            // The cast throws InvalidCastException if TValue does not fit the type given when the
            // property was bound.
            var getter = (Func<TValue>)this.GetSettingsPropertyAccessor(propertyName).Getter;
            return getter();
        }

        protected virtual bool SetValue<TValue>(string propertyName, TValue value)
        {
            Guard.ArgumentIsNotNull(propertyName);

            var setter = (Func<TValue, bool>)this.GetSettingsPropertyAccessor(propertyName).Setter;
            // The setter returns false when the value equals the current one, so an unchanged
            // value raises no PropertyChanged.
            if (setter(value))
            {
                this.RaisePropertyChanged(propertyName);
                return true;
            }
            return false;
        }

        protected virtual void OnModelChanged(Type modelType, object model)
        {

        }

        protected IDisposable SuppressValuesTracing()
        {
            _suppressValuesTracing = true;
            // Disposing the returned object sets the flag back to false.
            return Disposable.Create(() => _suppressValuesTracing = false);
        }

        private ModelPropertyAccessor GetSettingsPropertyAccessor(string propertyName)
        {
            Guard.ArgumentIsNotNull(propertyName);

            if (!this._modelPropertyAccessors.TryGetValue(propertyName, out var accessor))
            {
                // Reached when no Bind call has used this name, including a name that differs only
                // in case.
                throw new InvalidOperationException($"Property '{propertyName}' not registered");
            }

            return accessor;
        }

        private struct ModelPropertyAccessor
        {
            public Delegate Getter { get; set; }
            public Delegate Setter { get; set; }
        }

        private struct ModelDescriptor
        {
            public Delegate Accessor { get; set; }
            public Delegate Modificator { get; set; }
        }

        private class PropertyBinder<TModel> : IPropertyBinder<TModel>
        {
            private readonly MultiBindableViewModel _owner;

            internal PropertyBinder(MultiBindableViewModel owner)
            {
                Guard.ArgumentIsNotNull(owner);
                this._owner = owner;
            }

            public IPropertyBinder<TModel> Bind<TValue>(string propertyName,
                Expression<Func<TModel, TValue>> propertyExpression)
            {
                Guard.ArgumentIsNotNull(propertyName);
                Guard.ArgumentIsNotNull(propertyExpression);

                var accessor = PropertyHelper<TModel>.GetPropertyAccessor(propertyExpression);

                ModelDescriptor modelDescriptor;
                // The descriptor must already exist, because the model accessor and modificator
                // are captured from it here.
                Guard.Assert(_owner._models.TryGetValue(typeof(TModel), out modelDescriptor),
                        $"Model of type '{typeof(TModel)}' not registered. " +
                        $"Call the method '{nameof(RegisterModel)}' before use binding.");

                var modelAccessor = (Func<TModel>)modelDescriptor.Accessor;

                this._owner._modelPropertyAccessors[propertyName] = new ModelPropertyAccessor
                {
                    Getter = new Func<TValue>(() => accessor.Getter(modelAccessor())),
                    Setter = this.MakePropertySetter(
                        modelAccessor,
                        (Action<Action<TModel>>)modelDescriptor.Modificator,
                        propertyName,
                        accessor)
                };

                return this;
            }

            private Func<TValue, bool> MakePropertySetter<TValue>(
                Func<TModel> modelAccessor,
                Action<Action<TModel>> modelModificator,
                string propertyName,
                PropertyAccessor<TModel, TValue> accessor)
            {
                Guard.ArgumentIsNotNull(modelAccessor);
                Guard.ArgumentIsNotNull(modelModificator);
                Guard.ArgumentIsNotNull(propertyName);

                // Example: if the model holds 5 and the value is 5, it returns false with no
                // trace; with 7 it applies 7 through the modificator, traces "from '5' to '7'" and
                // returns true.
                return (value) =>
                {
                    var model = modelAccessor();
                    var oldValue = accessor.Getter(model);

                    // The default equality comparer is used, so reference types without overridden
                    // Equals compare by reference.
                    if (EqualityComparer<TValue>.Default.Equals(oldValue, value))
                    {
                        return false;
                    }

                    modelModificator(m => accessor.Setter(m, value));

                    this.TracePropertyChanged(propertyName, oldValue, value);

                    // Passes the instance read before the change was applied.
                    this._owner.OnModelChanged(typeof(TModel), model);

                    return true;
                };
            }

            private void TracePropertyChanged<TValue>(string propertyName, TValue oldValue, TValue newValue)
            {
                // With suppression on, the values are left out of the message entirely.
                if (MultiBindableViewModel._suppressValuesTracing)
                {
                    this._owner.Tracer.TraceInformation($"{this._owner._className}: {propertyName} has been changed");
                }
                else
                {
                    this._owner.Tracer.TraceInformation($"{this._owner._className}: {propertyName} has been" +
                                                        $" changed from '{oldValue}' to '{newValue}'");
                }
            }
        }
    }
}
