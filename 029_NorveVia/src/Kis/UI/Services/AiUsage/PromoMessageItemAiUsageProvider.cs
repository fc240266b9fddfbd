/*
 * Marks a promo message as using AI only when its Feature is SpywareProtection; any other feature
 * returns false, and a null item throws.
 */
using NorveVia.Kis.UI.Onboarding.Messages.PromoMessage;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Platform.Services.AiUsage;

namespace NorveVia.Kis.UI.Services.AiUsage;

public sealed class PromoMessageItemAiUsageProvider : IAiUsageProvider<PromoMessageItem>
{
	public bool UseAi(PromoMessageItem contextObject)
	{
		return ObjectExtensions.In(contextObject.Feature, FeatureType.SpywareProtection);
	}
}
