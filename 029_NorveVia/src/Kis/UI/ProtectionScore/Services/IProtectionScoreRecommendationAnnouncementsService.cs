/*
 * Tracks completed recommendations per product feature: a query, a call that marks one completed,
 * and a parameterless event raised on status change.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore;

namespace NorveVia.Kis.UI.ProtectionScore.Services
{
    public interface IProtectionScoreRecommendationAnnouncementsService
    {
        event Action AnnouncedRecommendationsStatusChanged;

        bool IsRecommendationCompleted(ProductFeature recommendation);

        void MarkRecommendationAsCompleted(ProductFeature recommendation);
    }
}
