/*
 * Empty marker attribute that IsContextualPromotionEvent looks for on promotion event enum
 * members.
 */
using System;

namespace NorveVia.Kis.UI.Services.FeatureUsageStatistics.SaasFeaturesPromo.Misc
{
    public sealed class ContextualPromotionStatAttribute : Attribute
    {
    }
}
