/*
 * Chooses the promotable tiers to offer from the current locale: Chinese locales get Standard and
 * Premium, and all others also get Plus between them.
 */
using System.Collections.Generic;
using NorveVia.UI.Core.Localization;
using Engine = NorveVia.UI.Core.Localization.Engine;

namespace NorveVia.UI.Core.Services.PromotableTierProviders;

public sealed class SupportedPromotableTiersProvider : ISupportedPromotableTiersProvider
{
  public IList<PromotableTier> GetSupportedTiers() =>
    Engine.CurrentLocale.IsChinese()
      ? [PromotableTier.Standard, PromotableTier.Premium]
      : [PromotableTier.Standard, PromotableTier.Plus, PromotableTier.Premium];
}
