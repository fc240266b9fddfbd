/*
 * Interaction object carrying a PromoTarget, which its UiEventStatistics attribute names as the
 * shown enum property for statistics.
 */
namespace NorveVia.Kis.UI.PrivacyProtection.ViewModel
{
    using NorveVia.UI.Core.Statistic;
    using NorveVia.UI.Framework.UiKit.Interactivity;

    [UiEventStatistics(ShownEnumProperty = nameof(PromoTarget))]
    public sealed class PrivacyProtectionPromoInteractionObject : InteractionObject
    {
        public PrivacyProtectionPromoTarget PromoTarget
        {
            get;
            set;
        }
    }
}
