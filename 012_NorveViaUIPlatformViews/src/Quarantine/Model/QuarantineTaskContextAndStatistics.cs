/*
 * Pairs a finished task's context with its final statistics, which QuarantineTaskState sends with
 * CompletedEvent. Both guards reject null, so consumers can read either property without a check,
 * and neither property changes after construction.
 */
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Platform.Views.Quarantine.Model
{
    public sealed class QuarantineTaskContextAndStatistics
    {
        public QuarantineTaskContextAndStatistics(QuarantineTaskContext quarantineTaskContext, QuarantineTaskStatistics quarantineTaskStatistics)
        {
            Guard.ArgumentIsNotNull(quarantineTaskContext, null, "quarantineTaskContext");
            Guard.ArgumentIsNotNull(quarantineTaskStatistics, null, "quarantineTaskStatistics");

            QuarantineTaskContext = quarantineTaskContext;
            QuarantineTaskStatistics = quarantineTaskStatistics;
        }

        public QuarantineTaskContext QuarantineTaskContext { get; private set; }
        public QuarantineTaskStatistics QuarantineTaskStatistics { get; private set; }
    }
}
