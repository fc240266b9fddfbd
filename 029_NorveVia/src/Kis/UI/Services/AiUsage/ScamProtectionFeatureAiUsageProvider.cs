/*
 * Treats three scam-protection features as AI-using: SystemWatcher, SafeBrowsing and
 * PasswordSafetyChecker. Any other value returns false. AiUsageProvidersController supplies the
 * value from a feature view model's FeatureType.
 */
using NorveVia.Kis.UI.AIScamProtection;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Platform.Services.AiUsage;

namespace NorveVia.Kis.UI.Services.AiUsage;

public sealed class ScamProtectionFeatureAiUsageProvider : IAiUsageProvider<ScamProtectionFeatureType>
{
	public bool UseAi(ScamProtectionFeatureType scamProtectionFeature)
	{
		return ObjectExtensions.In(scamProtectionFeature, ScamProtectionFeatureType.SystemWatcher, ScamProtectionFeatureType.SafeBrowsing, ScamProtectionFeatureType.PasswordSafetyChecker);
	}
}
