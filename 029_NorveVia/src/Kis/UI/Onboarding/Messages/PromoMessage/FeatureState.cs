/*
 * Promo feature state, either Available or Enabled; Available is zero, the default.
 */
namespace NorveVia.Kis.UI.Onboarding.Messages.PromoMessage
{
  public enum FeatureState
  {
    Available,
    Enabled
  }
}
