/*
 * Controls one recommended feature: complete or ignore it, and read its feature and state;
 * StateChanged passes a recommendation instance, so one handler can serve several.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore;

namespace NorveVia.Kis.UI.ProtectionScore.Services {

    public interface IRecommendedFeatureState
    {
        event Action<IRecommendedFeatureState> StateChanged;

        void CompleteRecommendation();

        void IgnoreRecommendation();

        ProductFeature Feature { get; }

        FeatureState State { get; }
    }
}
