/*
 * Anti-banner subscriptions. The provider returns one object holding three lists of localized
 * subscription settings: language, thematic and required.
 */
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.AntiBanner;

namespace NorveVia.Kis.UI.Services.AntiBanner;

public interface IAvailableSubscriptions
{
  IList<LocalizedSubscriptionSettings> LanguageSubscriptions { get; }
  IList<LocalizedSubscriptionSettings> ThematicSubscriptions { get; }
  IList<LocalizedSubscriptionSettings> RequiredSubscriptions { get; }
}

public interface ISubscriptionsProvider
{
  IAvailableSubscriptions GetAvailableSubscriptions();
}
