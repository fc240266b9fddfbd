/*
 * Carries the old and new value of a change event. Building it with two values that T's default
 * equality comparer finds equal fails the guard.
 */
using NorveVia.UI.Framework.Guards;
using System;
using System.Collections.Generic;

namespace NorveVia.UI.Common
{
    public sealed class ValueChangedEventAgrs<T> : EventArgs
    {
        public ValueChangedEventAgrs(T oldValue, T newValue)
        {
            Guard.Argument(!EqualityComparer<T>.Default.Equals(oldValue, newValue), null, "!EqualityComparer<T>.Default.Equals(oldValue, newValue)");
            this.OldValue = oldValue;
            this.NewValue = newValue;
        }

        public T OldValue { get; private set; }

        public T NewValue { get; private set; }
    }
}
