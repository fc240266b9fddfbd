/*
 * Turns a product feature's tier availability flags into an array of localized tier names for
 * display. The constructor resolves the promotable tier once through the injected converter.
 * GetLocalizedAvailableTiers first calls GetAvailableTiers, which maps each set flag to a
 * KnownTiers value by enum name and substitutes the promotable tier for LickeyCommon. It then
 * looks up a "common"-scoped resource for each known tier.
 */
using System;
using System.Linq;
using NorveVia.Kis.UI.Services.Feature.Interfaces;
using NorveVia.Kis.UI.Services.KnownTierConverter;
using NorveVia.Kis.UI.Services.ProductFeatures.Details;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Core.Services.PromotableTierProviders;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Core.Extensions;

namespace NorveVia.Kis.UI.Services.Feature
{
	/// <summary>
	/// Class to get localized available tiers for feature
	/// </summary>
	public sealed class FeatureAvailableTiersProvider : IFeatureAvailableTiersProvider
	{
		public const string AvailableTierLocalizationTemplate = "TierName_{0}";
		public const string AvailableTIerLocalizationScope = "common";
		/// <summary>
		/// Fixed at construction, so every later call uses the promotable tier that was current
		/// when this provider was created.
		/// </summary>
		private readonly KnownTiers _promotableTier;
		protected readonly ComponentTracer _tracer;

		public FeatureAvailableTiersProvider(IPromotableTierProvider promotableTierProvider, IKnownTierConverter knownTierConverter)
		{
			Guard.ArgumentIsNotNull(promotableTierProvider);
			Guard.ArgumentIsNotNull(knownTierConverter);
			_promotableTier = knownTierConverter.FromPromotableTier(promotableTierProvider.GetPromotableTier());
			_tracer = ComponentTracer.Get(tag: "FeatureAvailableTiersProvider", initiator: this, addToComponentTracers: false);
		}

		public string[] GetLocalizedAvailableTiers(IProductFeature feature)
		{
			Guard.ArgumentIsNotNull(feature);
			var availableTiers = GetAvailableTiers(feature);
			// Logs the mapped tiers before Unknown entries are filtered out, so unmapped flags
			// still show up in the trace.
			_tracer.TraceInformation($"Available tiers for {feature.Id}: [{availableTiers.Dump()}]");
			// Unknown entries, which come from flags that have no matching KnownTiers name, are
			// dropped before lookup. Missing resources give their key because
			// suppressMissingResourceTrace is set.
			return availableTiers
				.Where(knownTier => knownTier != KnownTiers.Unknown)
				.Select(knownTier => LocalizedResourcesProvider.GetResourceString(
					string.Format(AvailableTierLocalizationTemplate, (uint)knownTier),
					AvailableTIerLocalizationScope,
					suppressMissingResourceTrace: true))
				.ToArray();
		}

		/// <summary>
		/// Walks every TiersAvailability member rather than splitting the flags value. The zero
		/// member is skipped because HasFlag on a zero value always returns true. Matching is done
		/// by member name. No deduplication is done, so if the promotable tier is also flagged
		/// directly, it appears twice.
		/// </summary>
		private KnownTiers[] GetAvailableTiers(IProductFeature feature)
		{
			var products = EnumOperations.GetMembers<TiersAvailability>()
				.Where(tier => tier != default(TiersAvailability) && feature.AvailableTiers.HasFlag(tier))
				.Select(tier => Enum.TryParse(tier.ToString(), out KnownTiers knownTier) ? knownTier : KnownTiers.Unknown)
				.Replace(tier => tier == KnownTiers.LickeyCommon, _promotableTier);

			return products.ToArray();
		}
	}
}
