/*
 * Advances onboarding step by step. Each Continue method receives the user's OnboardingCommands
 * choice for its own step, and ShowPromoDetails takes the FeatureType of a single promo.
 */
using NorveVia.Kis.UI.Onboarding.Messages.PromoMessage;

namespace NorveVia.Kis.UI.Onboarding.Services
{
  public interface IOnboardingController
  {
    void ContinueQuickScanStep(OnboardingCommands command);

    void ContinueTotalScanStep(OnboardingCommands command);

    void ContinuePromoStep(OnboardingCommands command);

    void ShowPromoDetails(FeatureType promoMessage);

    void ContinueQrCodeStep(OnboardingCommands command);

    void ContinueAllSetUpStep(OnboardingCommands command);

    void ContinueHiddenFeatureIntroductionStep(OnboardingCommands command);

    void ContinueHiddenFeatureIntroductionSwappedButtonsStep(OnboardingCommands command);
  }
}
