/*
 * Per-member data for promotion events: the UI event action and whether a content id is required,
 * both read through the event extension methods.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;

namespace NorveVia.Kis.UI.Services.FeatureUsageStatistics.SaasFeaturesPromo.Misc
{
    public sealed class ContextualPromotionUiEventActionAttribute : Attribute
    {
        public EventAction EventAction { get; set; }

        public bool ShouldHaveContentId { get; set; }
    }
}
