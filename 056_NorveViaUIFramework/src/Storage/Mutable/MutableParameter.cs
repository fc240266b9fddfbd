/*
 * Holds the current value of one parameter id read from a storage and keeps it in step. When the
 * storage raises ParameterChanged for this id, the value is read again, and ValueChanged fires
 * only if the new value differs from the cached one.
 */
using NorveVia.UI.Framework.Events;
using NorveVia.UI.Framework.Guards;
using System;
using System.Collections.Generic;

namespace NorveVia.UI.Framework.Storage.Mutable
{
    public sealed class MutableParameter<TValue>
    {
        public event MutableParameterChangedDelegate<TValue> ValueChanged;

        internal MutableParameter(IMutableParameterStorage parameterProvider, Enum parameterId)
        {
            Id = parameterId;
            _parameterProvider = parameterProvider;
            // Subscribing before the first read means a change raised in between still reaches
            // UpdateValue.
            SubscribeOnParameterChanged(parameterProvider);
            _value = GetValue(parameterId);
        }

        public Enum Id { get; }

        public TValue Value
        {
            get => _value;
            private set
            {
                if (EqualityComparer<TValue>.Default.Equals(value, _value))
                    return;

                // oldValue holds the incoming value and newValue the cached one. Because they are
                // passed as (newValue, oldValue) to the constructor, which takes (old, new), a
                // change from 5 to 8 yields OldValue 5 and NewValue 8.
                var oldValue = value;
                var newValue = _value;

                _value = value;
                ValueChanged?.Invoke(this, new MutableParameterChangedArguments<TValue>(newValue, oldValue));
            }
        }

        private TValue GetValue(Enum parameterId)
        {
            var parameterValue = _parameterProvider.GetParameter(parameterId);
            return Guard.EnsureIsInstanceOfType<TValue>(parameterValue);
        }

        private void UpdateValue(Enum parameterId)
        {
            // The event carries whichever id changed, and object.Equals on the boxed enums matches
            // on both type and value.
            if (!object.Equals(parameterId, Id))
                return;

            Value = GetValue(Id);
        }

        private void SubscribeOnParameterChanged(IMutableParameterStorage source)
        {
            // The storage's event receives the wrapper, not UpdateValue itself, and the lambda
            // passed with it removes that wrapper from source.ParameterChanged.
            var parameterChangedHandler = WeakEventHandlerFactory.Wrap<Action<Enum>>(UpdateValue,
                                                                   eh => source.ParameterChanged -= eh);
            source.ParameterChanged += parameterChangedHandler;
        }

        private readonly IMutableParameterStorage _parameterProvider;
        private TValue _value;
    }
}
