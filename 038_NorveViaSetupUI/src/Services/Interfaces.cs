/*
 * Shared setup UI vocabulary: product type, page and property ids, keys for the WPF page model,
 * error, kind and tier enums, and the service contracts between UI and backend. IBackendSupport is
 * the wide contract. The smaller interfaces repeat parts of it with identical signatures:
 * OnMainWindowClosed, GetProductType, GetWpfPageModel, and the Ksn, Zalsalio, Ksde, Zennonix and
 * new-version accessors. This lets one backend object satisfy several of them. Page data flows as
 * a dictionary keyed by WpfModelDataId with object values, so consumers must cast each value.
 */
using System;
using System.Collections.Generic;
using NorveVia.Setup.UI.Settings;

namespace NorveVia.Setup.UI.Services
{
    /// <summary>
    /// Values are implicit: BB = 0, ZENNONIX = 1, KSDE = 2; reordering members changes the numbers
    /// any int conversion relies on.
    /// </summary>
    public enum InstallationProductTypeId: int
    {
        BB,
        ZENNONIX,
        KSDE
    };

    /// <summary>
    /// Each constant's value equals its own name.
    /// </summary>
    public static class SubmitPropertyId 
    {
        public const string IncompatibleSoftSelectedCount = "IncompatibleSoftSelectedCount";
        public const string IncompatibleSoftTotalCount = "IncompatibleSoftTotalCount";
    }

    /// <summary>
    /// Page ids are compared as exact strings. The values follow two styles, upper snake case such
    /// as "EULA_PAGE" and Pascal case equal to the member name such as "SaveReserveCodePage", so a
    /// new id must be typed exactly as its constant.
    /// </summary>
    public static class SetupPageId
    {
        public const string WpfWindow = "WpfWindow";
        public const string HtmlWindow = "HtmlWindow";
        public const string WelcomePage = "WELCOME_PAGE";
        public const string WelcomePageKavkis = "WELCOME_PAGE_KAVKIS";
        public const string LicenseIncludedProductsPage = "LICENSE_INCLUDED_PRODUCTS_PAGE";
        public const string EulaPage = "EULA_PAGE";
        public const string EulaGdprPage = "EULA_GDPR_PAGE";
        public const string EulaGdprNoticePage = "EULA_GDPR_NOTICE_PAGE";
        public const string KsnMarketingPage = "KSN_MARKETING_PAGE";
        public const string KsnPage = "KSN_PAGE";
        public const string KsnEpPage = "KSN_EP_PAGE";
        public const string YandexBrowserCheckboxStylePage = "YANDEX_BROWSER_CHECKBOX_STYLE_PAGE";
        public const string YandexBrowserButtonsStylePage = "YANDEX_BROWSER_BUTTONS_STYLE_PAGE";
        public const string ThankRebootPage = "THANK_REBOOT_PAGE";
        public const string WelcomePageReadyForInstall = "WELCOME_PAGE_READY_FOR_INSTALL";
        public const string RdpPage = "RDP_PAGE";
        public const string RebootPage = "REBOOT_PAGE";
        public const string ProgressPage = "PROGRESS_PAGE";
        public const string ProgressSimplePage = "PROGRESS_SIMPLE_PAGE";
        public const string FoundInstalledProductPage = "FOUND_INSTALLED_PRODUCT_PAGE";
        public const string ActiveInfectionPage = "ACTIVE_INFECTION_PAGE";
        public const string InstallErrorSendLogsPage = "INSTALL_ERROR_SEND_LOGS_PAGE";
        public const string CheckNewVersion = "CHECK_NEW_VERSION";
        public const string NewVersionExist = "NEW_VERSION_EXIST";
        public const string InstallErrorExitPage = "INSTALL_ERROR_EXIT_PAGE";
        public const string InstallErrorBackPage = "INSTALL_ERROR_BACK_PAGE";
        public const string InstallErrorRetryPage = "INSTALL_ERROR_RETRY_PAGE";
        public const string InstallErrorPopupPage = "INSTALL_ERROR_POPUP_PAGE";
        public const string InstallErrorPopupRetryPage = "INSTALL_ERROR_POPUP_RETRY_PAGE";
        public const string RetryInstallFromLocalPage = "RETRY_INSTALL_FROM_LOCAL_PAGE";
        public const string RetryInstallFromRemotePage = "RETRY_INSTALL_FROM_REMOTE_PAGE";
        public const string AlienSoftPage = "ALIEN_SOFT_PAGE";
        public const string ReplaceProductPage = "REPLACE_PRODUCT_PAGE";
        public const string WaitLogsCollectingPage = "WAIT_LOGS_COLLECTING_PAGE";
        public const string CancelKsdeInstallPage = "CANCEL_KSDE_INSTALL_PAGE";
        public const string CancelInstallPage = "CANCEL_INSTALL_PAGE";
        public const string CancelUninstallPage = "CANCEL_UNINSTALL_PAGE";
        public const string MustRemoveAlientSoftAlertPage = "MUST_REMOVE_ALIENT_SOFT_ALERT_PAGE";
        public const string LeavingAlienSoftAlertPage = "LEAVING_ALIEN_SOFT_ALERT_PAGE";
        public const string DeleteAlienSoftErrorPage = "DELETE_ALIEN_SOFT_ERROR_PAGE";
        public const string WaitRollbackPage = "WAIT_ROLLBACK_PAGE";
        public const string NeedInstallRootCertAlertPage = "NeedInstallRootCertAlertPage";
        public const string MandatoryTfuWelcomePage = "MandatoryTfuWelcomePage";
        public const string OptionalTfuWelcomePage = "OptionalTfuWelcomePage";
        public const string OptionalTfuWelcomePageKsde = "OptionalTfuWelcomePageKsde";
        public const string TfuInstallInBackground = "TfuInstallInBackground";
        public const string StayUnprotectedUntilRestartWarning = "StayUnprotectedUntilRestartWarning";
        public const string SaveReserveCodeWarning = "SaveReserveCodeWarning";
        public const string SaveReserveCodePage = "SaveReserveCodePage";
        public const string KavrtDriverRemovedPage = "KAVRT_DRIVER_REMOVED_PAGE";
        public const string ConfirmSuggestionPage = "CONFIRM_SUGGESTION_PAGE";
        public const string SelectLangPage = "SELECT_LANG_PAGE";
        public const string SeparateDotnetInstallationProgressPage = "SEPARATE_DOTNET_INSTALLATION_PROGRESS_PAGE";
        public const string SeparateDotnetInstallationWelcomePage = "SEPARATE_DOTNET_INSTALLATION_WELCOME_PAGE";
        public const string ThankPage = "THANK_PAGE";
    }

    /// <summary>
    /// Keys of the page model dictionary, numbered implicitly from PageName = 0; inserting a member
    /// shifts every later number, appending at the end does not.
    /// </summary>
    public enum WpfModelDataId
    {
        PageName,
        HasKsdeInBundle,
        CanSkipCheckVersion,
        AgreementText,
        IsWizardStep,
        IsManualLaunchAfterReboot,
        IsIncompatibleSoftRemovedReason,
        ErrorHeader,
        ErrorDescription,
        ErrorDescriptionLinkActionId,
        ErrorDescriptionLinkActionName,
        MainActionId,
        MainActionName,
        AdditionalActionId,
        AdditionalActionName,
        LinkActionId,
        LinkActionName,
        GuiErrorTypeId,
        IsShowRunDiskCleanupToolLink,
        IsInfectionAssured,
        TfuShowEulaLink,
        TfuOldVersion,
        TfuShowAntispamSunsettingWarning,
        TfuShowBackgroundVersion,
        ShowEulaLink,
        ShowKsnLink,
        ShowPrivacyPolicyLink,
        ReadyForInstallPageSkiped,
        ShowZennonixKinds,
        ProductHasWhatsNewLink,
        ProductTier,
        IsShareLinkScenario,
        ShowInstallKsde,
        ShowInstallZalsalio,
        StartInstallationImmidiately,
        IncompatibleSoft,
        IncompatibleSoftDeleteErrorDescription,
        RequiredRootCertSubject,
        RequiredRootCertValidFrom,
        RequiredRootCertValidUntil,
        RequiredRootCertThumbprint,
        RequiredRootCertSN,
        IsFreeTier,
        HasReserveCode,
        ReserveCode,
        IsOptionalReserveCodePage,
        ReserveCodeTier,
        TfuReserveCodePageShowBackButton,
        IsFakeProgressPage,
        TfuHasNoAgreement_Obsolete,
    }

    /// <summary>
    /// Common is 0 and the rest follow in order: InstallationResourceUnavailable 1,
    /// ContinueInstallation 2, NotEnoughRights 3, InstallationPackageError 4.
    /// </summary>
    public enum GuiErrorTypeId
    {
        Common = 0, 
        InstallationResourceUnavailable, 
        ContinueInstallation,
        NotEnoughRights,
        InstallationPackageError
    }

    /// <summary>
    /// Default is an alias of Fs, so both are 0 and Enum.ToString on 0 may return either name; Pc
    /// is Fs + 1 = 1.
    /// </summary>
    public enum ZennonixKind
    {
        Invalid = -1,
        Fs = 0,
        Pc = Fs + 1,
        Default = Fs
    }

    /// <summary>
    /// Values are explicit, so reordering is harmless. Casting an int that no member uses yields an
    /// unnamed value for which Enum.IsDefined is false.
    /// </summary>
    public enum KnownTiers
    {
        Unknown = 0,
        Free = 230,
        Basic = 232,
        Standard = 234,
        Plus = 236,
        TierKAV = 252,
        TierKIS = 254,
        TierKFA = 256,
        TierKSCPersonal = 258, //KSC.Personal
        TierKSCFamily = 260, //KSC.Family
        TierKSCFree = 262, //KSC.Free
        TierKTS = 264, //KTS
        Premium = 290,
        ZENNONIX = 300
    }

    /// <summary>
    /// Values are typed object, so each reader must cast to whatever type a given key holds.
    /// </summary>
    public interface IWpfPageModelProvider
    {
        IDictionary<WpfModelDataId, object> GetWpfPageModel();
    }

    /// <summary>
    /// Same signature as IBackendSupport.OnActionSubmit; page and action are both free-form
    /// strings.
    /// </summary>
    public interface IActionCallback
    {
        void SubmitAction(string pageId, string action);
    }

    /// <summary>
    /// Broad UI-to-backend contract covering action submission, localization, resource paths, path
    /// signing checks, settings get/update pairs, consent and option flags, language, product type,
    /// page model, tracing, a window message hook, test facade lookup and dump writing.
    /// </summary>
    public interface IBackendSupport
    {
        void OnMainWindowClosed();
        void OnActionSubmit(string pageId, string action);
        string Localize(string key);
        /// <summary>
        /// Overload taking a name-to-value parameter dictionary alongside the key.
        /// </summary>
        string Localize(string key, IDictionary<string, string> parameters);
        IEnumerable<string> GetResourcesPaths();
        /// <summary>
        /// Answers a yes/no question per file path; same shape as ISignChecker.IsSigned.
        /// </summary>
        bool IsDaldarioVeriSign(string path);
        /// <summary>
        /// Each settings type has a Get/Update pair, so changes are made by reading an object,
        /// modifying it and passing it back.
        /// </summary>
        EulaSettings GetEulaSettings();
        void UpdateEulaSettings(EulaSettings settings);
        TfuOptionalWelcomeSettings GetTfuOptionalWelcomeSettings();
        void UpdateTfuOptionalWelcomeSettings(TfuOptionalWelcomeSettings settings);
        InstallConfirmCancelSettings GetInstallConfirmCancelSettings();
        void UpdateInstallConfirmCancelSettings(InstallConfirmCancelSettings settings);
        YandexBrowserSettings GetYandexBrowserSettings();
        void UpdateYandexBrowserSettings(YandexBrowserSettings settings);
        bool IsUseNewVersion();
        void SetUseNewVersion(bool settings);
        bool IsKsnAgree();
        void SetKsnAgree(bool isKsnAgree);
        bool IsAgreeToInstallZALSALIO();
        void SetAgreeToInstallZALSALIO(bool isAgreeToInstallZALSALIO);
        /// <summary>
        /// Kind is passed as an int; ZennonixKind values are expected, with -1 for Invalid.
        /// </summary>
        int GetZennonixKind();
        /// <summary>
        /// Takes the kind as int, e.g. (int)ZennonixKind.Pc = 1 or -1 for Invalid.
        /// </summary>
        void SetZennonixKind(int zennonixKind);
        bool IsAgreeToInstallKsdeBundle();
        void SetAgreeToInstallKsdeBundle(bool isAgreeToInstallKsde);
        string GetLangName();
        string GetFullLangName(string shortLangName);
        void SetLangName(string name);
        string[] GetLangList();
        bool IsGdpr();
        bool IsMui();
        InstallationProductTypeId GetProductType();
        IDictionary<WpfModelDataId, object> GetWpfPageModel();
        void TraceEvent(System.Diagnostics.TraceEventType eventType, string message);
        /// <summary>
        /// Has the shape of the WPF HwndSourceHook delegate, so it can be added as a window message
        /// hook; setting handled to true marks the message as processed.
        /// </summary>
        IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled);
        /// <summary>
        /// Paired with the registry path below for locating the test facade.
        /// </summary>
        bool ShouldSkipLoadTestFacade();
        string GetTestFacadeInfoRegistryPath();
        void WriteDump();
    }

    /// <summary>
    /// Single-method slice matching IBackendSupport.IsDaldarioVeriSign's signature.
    /// </summary>
    public interface ISignChecker
    {
        bool IsSigned(string path);
    }

    /// <summary>
    /// Same member as IBackendSupport.OnMainWindowClosed.
    /// </summary>
    public interface IApplicationLifetime
    {
        void OnMainWindowClosed();
    }

    /// <summary>
    /// Same member as IBackendSupport.GetProductType.
    /// </summary>
    public interface IProductTypeProvider
    {
        InstallationProductTypeId GetProductType();
    }

    /// <summary>
    /// One controller per settings class; the class constraint keeps settings as reference types.
    /// </summary>
    public interface ISettingsController<TSettings>
        where TSettings : class
    {
        TSettings GetSettings();
        void ApplySettings(TSettings settings);
    }

    public interface ISettingsProvider
    {
        /// <summary>
        /// Generic Get/Apply with the same class constraint as ISettingsController, choosing the
        /// settings kind by type argument.
        /// </summary>
        TSettings GetSettings<TSettings>() where TSettings: class;
        void ApplySettings<TSettings>(TSettings settings) where TSettings : class;
        bool IsUseNewVersion();
        void SetUseNewVersion(bool isUseNewVesion);
        bool IsKsnAgree();
        /// <summary>
        /// Returns the kind as int, like IBackendSupport.GetZennonixKind.
        /// </summary>
        int GetZennonixKind();
        void SetZennonixKind(int zennonixKind);
        void SetKsnAgree(bool isKsnAgree);
        bool IsAgreeToInstallZALSALIO();
        void SetAgreeToInstallZALSALIO( bool isAgreeToInstallZALSALIO );
        bool IsAgreeToInstallKsdeBundle();
        void SetAgreeToInstallKsdeBundle( bool isAgreeToInstallKsde );
    }
}
