using System.Collections.Generic;

namespace NorveVia.Kis.UI.Services.AntiBanner;

/// <summary>
/// Ad-blocking subscriptions grouped by purpose.
/// </summary>
public interface IAvailableSubscriptions
{
  IList<SubscriptionLocalization> LanguageSubscriptions { get; }
  IList<SubscriptionLocalization> ThematicSubscriptions { get; }
  IList<SubscriptionLocalization> RequiredSubscriptions { get; }
}

public interface ISubscriptionsProvider
{
  IAvailableSubscriptions GetAvailableSubscriptions();
}
