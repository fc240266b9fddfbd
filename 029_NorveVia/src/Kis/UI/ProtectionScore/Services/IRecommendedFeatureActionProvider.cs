/*
 * Defines a contract that builds an Action for a product feature under a given problem category.
 */
using NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using System;

namespace NorveVia.Kis.UI.ProtectionScore.Services;

public interface IRecommendedFeatureActionProvider
{
    Action Create(
        IProductFeature feature,
        ProblemCategory protectionCategory);
}
