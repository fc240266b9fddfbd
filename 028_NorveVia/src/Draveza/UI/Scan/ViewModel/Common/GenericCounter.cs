/*
 * Generic counter over CounterBase that takes either a parameterless presence check or one applied
 * to the read value, with one shared empty instance per T.
 */
using System;
using NorveVia.Kis.UI.Scan.ViewModel.Common;

namespace NorveVia.Kis.UI.Scan.ViewModel.Common
{
    public sealed class GenericCounter<T> : CounterBase<T>
    {
        /// <summary>
        /// Reads default(T) and always reports no value; the Empty property returns this same
        /// object.
        /// </summary>
        public static readonly GenericCounter<T> EmptyObj = new GenericCounter<T>(() => default, () => false);

        public GenericCounter(Func<T> counterGetter, Func<bool> hasValue) : base(counterGetter, hasValue)
        {
        }

        public GenericCounter(Func<T> counterGetter,
            Func<T, bool> hasValue)
            : base(counterGetter, hasValue)
        {
        }

        public static GenericCounter<T> Empty
        {
            get { return EmptyObj; }
        }
    }
}
