/*
 * Product image variants: normal, warning, critical and paused subscription.
 */
namespace NorveVia.Kis.UI.Licensing.Enums;

public enum ProductImageType
{
  Normal,
  Warning,
  Critical,
  SubscriptionPaused
}
