/*
 * Empty marker attribute checked by IsContextualPromotionV2Event on promotion event enum members.
 */
using System;

namespace NorveVia.Kis.UI.Services.FeatureUsageStatistics.SaasFeaturesPromo.Misc
{
    public sealed class ContextualPromotionV2StatAttribute : Attribute
    {
    }
}
