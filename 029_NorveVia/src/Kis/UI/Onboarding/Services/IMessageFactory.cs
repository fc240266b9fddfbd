/*
 * Factory contract for onboarding chat items: a hello image message plus scan, total-scan, scan
 * notification, promo, promo-details, registration QR code, all-set-up and hidden-feature
 * introduction items. Every method except CreateHelloImageMessage takes the IOnboardingController
 * the new item is built with. Promo items also take a FeatureType.
 */
using NorveVia.Kis.UI.Chat.ViewModel;
using NorveVia.Kis.UI.Onboarding.Messages.PromoMessage;
using NorveVia.Kis.UI.Onboarding.Messages.ScanMessage;
using NorveVia.Kis.UI.Onboarding.Messages.AllSetUpMessage;
using NorveVia.Kis.UI.Onboarding.Messages.RegistrationMessage;
using NorveVia.Kis.UI.Onboarding.Messages.HiddenFeatureIntroductionMessage;

namespace NorveVia.Kis.UI.Onboarding.Services;

public interface IMessageFactory
{
    public HelloImageMessageViewModel CreateHelloImageMessage();

    public ScanMessageItem CreateScanMessageItem(IOnboardingController onboardingController);

    public TotalScanMessageItem CreateTotalScanMessageItem(IOnboardingController onboardingController);

    public ScanNotificationItem CreateScanNotificationItem(IOnboardingController onboardingController);

    public TotalScanNotificationItem CreateTotalScanNotificationItem(IOnboardingController onboardingController);

    /// <summary>
    /// Feature state and its visibility are separate arguments, so a state can be supplied while
    /// isFeatureStateVisible is false.
    /// </summary>
    public PromoMessageItem CreatePromoMessageItem(IOnboardingController onboardingController, FeatureType featureType, FeatureState featureState, bool isFeatureStateVisible);

    public PromoDetailsMessageItem CreatePromoDetailsMessageItem(IOnboardingController onboardingController, FeatureType featureType);

    public RegistrationQrCodeMessageItem CreateRegistrationQrCodeMessageItem(IOnboardingController onboardingController);

    public AllSetUpMessageItem CreateAllSetUpMessageItem(IOnboardingController onboardingController);

    /// <summary>
    /// The plain and swapped-buttons hidden-feature items take identical arguments, including
    /// isSkipScan, so the caller picks the variant only by which method it calls.
    /// </summary>
    public HiddenFeatureIntroductionMessageItem CreateHiddenFeatureIntroductionMessageItem(IOnboardingController onboardingController, bool isSkipScan);

    public HiddenFeatureIntroductionSwappedButtonsMessageItem CreateHiddenFeatureIntroductionSwappedButtonsMessageItem(IOnboardingController onboardingController, bool isSkipScan);
}
