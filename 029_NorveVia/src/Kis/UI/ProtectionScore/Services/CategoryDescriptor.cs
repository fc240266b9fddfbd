/*
 * Pairs a problem category with its recommended feature states, and FeaturesInfo defaults to an
 * empty array.
 */
using NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore;

namespace NorveVia.Kis.UI.ProtectionScore.Services;


public sealed record CategoryDescriptor
{
  public ProblemCategory Category { get; init; }
  public IRecommendedFeatureState[] FeaturesInfo { get; init; } = [];
}
