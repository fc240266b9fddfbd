/*
 * Holds string tags naming the pages, windows, balloons and messages from which a purchase
 * scenario can start. Most values come from nameof and so equal the constant's own name. Renaming
 * such a constant therefore also changes the string it carries. A few are string literals whose
 * text differs from the name, and these keep their value through renames.
 */
namespace NorveVia.Kis.UI.Common.Services.Purchase
{
    public static class PurchaseScenarioViewsTags
    {
        /// <summary>
        /// The value is SilentInstall with no Page suffix, so any comparison against raw text must
        /// use that spelling, not the constant's name.
        /// </summary>
        public const string SilentInstallPage = "SilentInstall";
        /// <summary>
        /// Like most entries below, the value is produced by nameof, so it reads exactly
        /// SaasTiersComparisonPage.
        /// </summary>
        public const string SaasTiersComparisonPage = nameof(SaasTiersComparisonPage);
        public const string DisabledFeatureNotification = nameof(DisabledFeatureNotification);
        public const string SecurityProtectionPage = nameof(SecurityProtectionPage);
        public const string PrivacyProtectionPage = nameof(PrivacyProtectionPage);
        public const string PerformanceProtectionPage = nameof(PerformanceProtectionPage);
        public const string WelcomeTourPage = nameof(WelcomeTourPage);
        public const string LicenseNotificationMessageBox = nameof(LicenseNotificationMessageBox);
        public const string LicenseNotificationBalloon = nameof(LicenseNotificationBalloon);
        public const string EndOfLicenseWindow = nameof(EndOfLicenseWindow);
        public const string ExtendProtectionPromoPage = nameof(ExtendProtectionPromoPage);
        public const string LicenseManagerPage = nameof(LicenseManagerPage);
        public const string ActivationCodeInputPage = nameof(ActivationCodeInputPage);
        public const string CompromisedAccountsDisabledFeatureNotification = nameof(CompromisedAccountsDisabledFeatureNotification);
        public const string CompromisedAccountsPromoBalloon = nameof(CompromisedAccountsPromoBalloon);
        /// <summary>
        /// The tag is CompromisedAccountsFeaturePage rather than the constant's name. Wherever raw
        /// text is matched, only that spelling applies.
        /// </summary>
        public const string CompromisedAccountsWelcomePage = "CompromisedAccountsFeaturePage";
        public const string CompromisedAccountsCheckResultsPage = nameof(CompromisedAccountsCheckResultsPage);
        public const string TotalScanPage = nameof(TotalScanPage);
        public const string NewsSpinnerPage = nameof(NewsSpinnerPage);
        public const string NewsArticlePage = nameof(NewsArticlePage);
        public const string NewsListPage = nameof(NewsListPage);
        public const string NewsBalloon = nameof(NewsBalloon);
        public const string MidTermUpgradeWindow = nameof(MidTermUpgradeWindow);
        public const string SellScreen = nameof(SellScreen);
        public const string TryTrialPopUp = nameof(TryTrialPopUp);
        public const string PCSpeedUpPromoBalloon = nameof(PCSpeedUpPromoBalloon);
        public const string PCSpeedUpCheckResultsPage = nameof(PCSpeedUpCheckResultsPage);
        public const string WindowsProblemsCheckResultsPage = nameof(WindowsProblemsCheckResultsPage);
        public const string UnwantedFilesCheckResultsPage = nameof(UnwantedFilesCheckResultsPage);
        public const string DuplicatesPromoBalloon = nameof(DuplicatesPromoBalloon);
        public const string DuplicatesCheckResultsPage = nameof(DuplicatesCheckResultsPage);
        public const string LargeFilesPromoBalloon = nameof(LargeFilesPromoBalloon);
        public const string LargeFilesCheckResultsPage = nameof(LargeFilesCheckResultsPage);
        public const string PrivacyCleanerPromoBalloon = nameof(PrivacyCleanerPromoBalloon);
        public const string PrivacyCleanerCheckResultsPage = nameof(PrivacyCleanerCheckResultsPage);
        public const string ProtectionSettingsPage = nameof(ProtectionSettingsPage);
        public const string ProtectionSettingsDisabledNotification = nameof(ProtectionSettingsDisabledNotification);
        public const string MoreToolsPage = nameof(MoreToolsPage);
        public const string DataEncryptionWelcomePage = nameof(DataEncryptionWelcomePage);
        /// <summary>
        /// The lowercase t in Retailto is part of the identifier, so nameof carries it into the tag
        /// unchanged, as in the next two constants.
        /// </summary>
        public const string RetailtoSubscriptionOptionalChatMessage = nameof(RetailtoSubscriptionOptionalChatMessage);
        public const string RetailtoSubscriptionOptionalProfilePage = nameof(RetailtoSubscriptionOptionalProfilePage);
        public const string RetailtoSubscriptionMandatoryChatMessage = nameof(RetailtoSubscriptionMandatoryChatMessage);
        /// <summary>
        /// The literal TrialOptOutFRWChatMessage differs from the constant's name, so searching by
        /// the name will not find the tag text.
        /// </summary>
        public const string TrialOptOutStartupPromoChatMessage = "TrialOptOutFRWChatMessage";
        public const string Sidebar = nameof(Sidebar);
        public const string ModalWindow = nameof(ModalWindow);
        /// <summary>
        /// These two literals share the PassKeyPromoAlert prefix and differ only in the lowercase
        /// suffix after the underscore, which the constant names do not contain.
        /// </summary>
        public const string PassKeyPromoAlertWebsiteLead = "PassKeyPromoAlert_websitelead";
        public const string PassKeyPromoAlertUserLead = "PassKeyPromoAlert_userlead";
        /// <summary>
        /// This value also comes from nameof, so the tag equals the constant's name.
        /// </summary>
        public const string CustomizableToast = nameof(CustomizableToast);
    }
}
