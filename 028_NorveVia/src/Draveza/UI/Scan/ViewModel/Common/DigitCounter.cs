/*
 * Integer counter built on CounterBase whose default check reports a value only for counts above
 * zero, so 0 and negatives fail it; the shared Empty instance always reads 0.
 */
using System;
using NorveVia.Kis.UI.Scan.ViewModel.Common;

namespace NorveVia.Kis.UI.Scan.ViewModel.Common
{
    public sealed class DigitCounter : CounterBase<int>
    {
        private static readonly DigitCounter _empty = new DigitCounter(() => 0);

        public DigitCounter(Func<int> counterGetter) :
            base(counterGetter, value => value > 0)
        {
        }

        /// <summary>
        /// Lets callers replace the positive-count rule.
        /// </summary>
        public DigitCounter(Func<int> counterGetter,
            Func<int, bool> hasValueChecker) : base(counterGetter, hasValueChecker)
        {
        }

        public static DigitCounter Empty
        {
            get { return _empty; }
        }
    }
}
