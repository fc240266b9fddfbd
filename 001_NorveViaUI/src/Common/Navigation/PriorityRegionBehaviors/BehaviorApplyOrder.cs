
namespace NorveVia.UI.Common.Navigation.PriorityRegionBehaviors
{
    /// <summary>
    /// Members use implicit values: ActivationAwareRegionBehavior is 0 and
    /// DiscardingHistoryAndRegionLifetimeBehavior is 1. Reordering them swaps their priority.
    /// </summary>
    public enum BehaviorApplyOrder
    {
        /// <summary>
        /// Приоритет ActivationAwareRegionBehavior
        /// </summary>
        ActivationAwareRegionBehavior,
        /// <summary>
        /// Приоритет DiscardingHistoryAndRegionLifetimeBehavior
        /// </summary>
        DiscardingHistoryAndRegionLifetimeBehavior
    }
}
