/*
 * Counts how many threats a quarantine task has processed against a total fixed at construction.
 */
using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.UI.Platform.Views.Quarantine.Model
{
    public sealed class QuarantineTaskProgress
    {
        public QuarantineTaskProgress(int countTotal = 0)
        {
            CountTotal = countTotal;
        }

        public int CountProcessed { get; private set; }
        public int CountTotal { get; private set; }

        /// <summary>
        /// Only sOk and sFalse count: with total 3 and results sOk, eOperationCanceled, sFalse,
        /// CountProcessed ends at 2.
        /// </summary>
        public void Count(ResultCode resultCode)
        {
            if (resultCode == ResultCode.sOk
                || resultCode == ResultCode.sFalse)
            {
                CountProcessed++;
            }
        }
    }
}
