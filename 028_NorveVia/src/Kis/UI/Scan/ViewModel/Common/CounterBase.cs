/*
 * Base for view models that show a single value read through a getter delegate, together with a
 * has-value test. The test either ignores the value or receives the current stored value, and the
 * constructor wraps both forms into one parameterless delegate. Update pulls a fresh value and
 * raises change notifications. After FreezeUpdates, Update stops calling the getter but still
 * raises notifications, and HasValue returns the answer captured at freeze time. Subclasses can
 * hook every read of Value through OnGetValue.
 */
using System;
using System.Globalization;
using JetBrains.Annotations;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Scan.ViewModel.Common
{
    public abstract class CounterBase<T>: BaseViewModel
    {
        /// <summary>
        /// For a has-value test that does not need the value, for example one that reads some other
        /// state.
        /// </summary>
        protected CounterBase([NotNull] Func<T> counterGetter, [NotNull] Func<bool> hasValueSimpleChecker) : this(counterGetter, null, hasValueSimpleChecker)
        {
        }

        /// <summary>
        /// For a has-value test that receives the value currently stored.
        /// </summary>
        protected CounterBase([NotNull] Func<T> counterGetter,[NotNull]  Func<T, bool> hasValueChecker) : this(counterGetter, hasValueChecker, null)
        {
        }

        private CounterBase([NotNull] Func<T> counterGetter, [CanBeNull] Func<T, bool> hasValueChecker, [CanBeNull] Func<bool> hasValueSimpleChecker)
        {
            Guard.ArgumentIsNotNull(counterGetter, @"counterGetter");
            // Rejects the case where neither checker is given; each public constructor passes
            // exactly one.
            Guard.Argument(hasValueChecker != null || hasValueSimpleChecker != null, @"hasValueChecker != null || hasValueSimpleChecker != null");

            _counterGetter = counterGetter;
            // The lambda reads _value when it is called, so HasValue follows later updates. If a
            // simple checker is present, it is the one used.
            _hasValueChecker = () => hasValueSimpleChecker != null ? hasValueSimpleChecker() : hasValueChecker(_value);

            // Runs before any derived constructor body, so the getter must work without state that
            // a subclass sets later.
            Update();
        }

        /// <summary>
        /// Once frozen, this returns the snapshot; otherwise the checker is evaluated on every
        /// read.
        /// </summary>
        public bool HasValue => _hasValueAfterFreeze ?? _hasValueChecker();

        public T Value
        {
            get
            {
                // Runs on every read of Value, including the one made by ToString.
                OnGetValue();
                return _value;
            }
            protected set
            {
                _value = value;
                RaisePropertyChanged("Value");
                RaisePropertyChanged("HasValue");
            }
        }

        public void FreezeUpdates()
        {
            _isUpdateFreeze = true;
            // Taken after the flag is set, so the snapshot reflects the last value loaded before
            // the freeze.
            _hasValueAfterFreeze = HasValue;
        }

        public void Update()
        {
            // While frozen, listeners re-read an unchanged value and a fixed HasValue.
            if (_isUpdateFreeze)
            {
                RaisePropertyChanged("Value");
                RaisePropertyChanged("HasValue");
            }
            else
            {
                Value = _counterGetter();
            }

        }

        public override string ToString()
        {
            // The invariant culture keeps the text stable across UI locales, so a double 1.5
            // prints as "1.5" and not "1,5".
            return HasValue ? Convert.ToString(Value, CultureInfo.InvariantCulture) : @"<<no value>>";
        }

        protected virtual void OnGetValue()
        {
        }

        protected readonly Func<T> _counterGetter;
        protected readonly Func<bool> _hasValueChecker;
        protected bool? _hasValueAfterFreeze;
        protected T _value;
        protected bool _isUpdateFreeze;
    }
}
