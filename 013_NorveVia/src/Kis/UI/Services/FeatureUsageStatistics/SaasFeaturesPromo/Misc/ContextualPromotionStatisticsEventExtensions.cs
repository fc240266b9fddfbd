/*
 * Reads, by reflection, the attributes attached to individual ContextualPromotionStatisticsEvent
 * enum members. From them it answers whether an event is a contextual-promotion event or a V2
 * event, and which UI event action and content-id requirement the event declares. Every public
 * method goes through GetEnumItemInfo, which finds the enum field by the value's name.
 */
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.UI.Core.Extensions;

namespace NorveVia.Kis.UI.Services.FeatureUsageStatistics.SaasFeaturesPromo.Misc
{
    public static class ContextualPromotionStatisticsEventExtensions
    {
        public static bool IsContextualPromotionEvent(this ContextualPromotionStatisticsEvent ev) =>
            ev.GetEnumItemInfo().Has<ContextualPromotionStatAttribute>(true);

        public static bool IsContextualPromotionV2Event(this ContextualPromotionStatisticsEvent ev) =>
            ev.GetEnumItemInfo().Has<ContextualPromotionV2StatAttribute>(true);

        public static EventAction ToUiEventAction(this ContextualPromotionStatisticsEvent ev)
        {
            var attr = ev.GetEnumItemInfo().GetSingle<ContextualPromotionUiEventActionAttribute>(true);
            return attr.EventAction;
        }

        public static bool IsIpmContentIdRequired(this ContextualPromotionStatisticsEvent ev)
        {
            var attr = ev.GetEnumItemInfo().GetSingle<ContextualPromotionUiEventActionAttribute>(true);
            return attr.ShouldHaveContentId;
        }

        private static bool HasCustomAttribute<T>(this ContextualPromotionStatisticsEvent ev)
            where T : System.Attribute => ev.GetEnumItemInfo().Has<T>(true);

        /// <summary>
        /// Looks up the field named by ToString(). A value that matches no declared member, such as
        /// a cast number, yields no member, so Single() throws InvalidOperationException.
        /// </summary>
        private static System.Reflection.MemberInfo GetEnumItemInfo(this ContextualPromotionStatisticsEvent ev)
            => ev.GetType().GetMember(ev.ToString()).Single();
    }
}
