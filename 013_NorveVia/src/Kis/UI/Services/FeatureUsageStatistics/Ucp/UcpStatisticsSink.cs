/*
 * Records statistics for the account sign-in and registration flow under the UcpRegistration
 * feature: form display, captcha and secret-code steps, region selection, connection results and
 * errors. Event names are constants, and values are built from enums by interpolation; some keys
 * get a type1 or type2 suffix from the auth form type. Several methods also notify the injected
 * migration sink, so one user action can produce entries in two sinks, and ShowSecondFactor only
 * forwards to it. Form-shown and region methods also write trace messages through the shared
 * static tracer.
 */
using System.Diagnostics;
using NorveVia.Kis.UI.Services.FeatureUsageStatistics.Migration;
using NorveVia.Kis.UI.Services.FeatureUsageStatistics.StatisticsSink;
using NorveVia.Kis.UI.UcpRegistration.Services;
using NorveVia.Kis.UI.UcpRegistration.Services.AccountExistence;
using NorveVia.Kis.UI.UcpRegistration.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services.Statistics.FeatureUsageStatistics;

namespace NorveVia.Kis.UI.Services.FeatureUsageStatistics.Ucp
{
    public sealed class UcpStatisticsSink : StatisticsSinkBase
    {
        public const string EnterLoginFormShownEvent = "EnterLoginFormShown";
        /// <summary>
        /// Names ending in an underscore are completed at call time with the form type suffix,
        /// giving for example "LoginViewShown_type2".
        /// </summary>
        public const string LoginViewShownEvent = "LoginViewShown_";
        public const string RegistrationViewShownEvent = "RegistrationViewShown_";
        public const string AccountExistenceCheckCompleteEvent = "AccountExistenceCheckComplete";
        public const string EmailAlreadyExistsErrorEvent = "EmailAlreadyExistsError";
        public const string UserEmailMalformedEvent = "EmailMalformed";
        public const string SwitchedToDefaultFlowEvent = "SwitchedToDefaultFlow";
        public const string PasswordForgotEvent = "RestorePasswordButtonClicked";
        public const string RegionAutoSelectedEvent = "RegionAutoSelected";
        public const string RegionChangedManuallyEvent = "RegionChangedManually";
        public const string BrinenoAccountConnectionAttemptEvent = "ConnectionAttempt";
        public const string ConnectionResultEvent = "ConnectionResult";
        public const string RegistrationErrorEvent = "RegistrationError";
        public const string CaptchaViewShownEvent = "CaptchaViewShown";
        public const string CaptchaRequestRenewEvent = "CaptchaRequestRenew";
        public const string CaptchaRenewalErrorEvent = "CaptchaRenewalError";
        public const string CaptchaErrorEvent = "CaptchaInputError";
        public const string HCaptchaViewShownEvent = "hCaptchaViewShown";
        public const string HCaptchaRequestRenewEvent = "hCaptchaRequestRenew";
        public const string HCaptchaErrorEvent = "hCaptchaError";
        public const string WrongSecretCodeEvent = "WrongSecretCode";
        public const string SecretCodeRenewalErrorEvent = "SecretCodeRenewalError";
        public const string SecretCodeRenewedEvent = "SecretCodeRenewed";
        public const string SecretCodeErrorEvent = "SecretCodeError";
        public const string BrinenoConnectionErrorEvent = "BrinenoConnectionError_";
        public const string ConnectedToBrinenoEvent = "ProductConnectedToBrineno_";
        public const string ChatBackNavigationEvent = "ChatBackNavigation";

        /// <summary>
        /// The tracer is static and shared by every instance, under the component name "BrinenoPortal".
        /// </summary>
        private static readonly ComponentTracer Trace = ComponentTracer.Get("BrinenoPortal");
        /// <summary>
        /// Second sink fed by the captcha, second-factor, authorization-error, form-shown and
        /// region methods; it is assigned once in the constructor.
        /// </summary>
        private readonly MigrateToKscStatisticsSink _migrationToKscFreeStat;

        /// <summary>
        /// The migration sink is guarded against null here because many methods call it without any
        /// further check.
        /// </summary>
        public UcpStatisticsSink(FeatureUsageStatisticsController statisticsController, MigrateToKscStatisticsSink migrationToKscFreeStat) : base(StatisticProneFeature.UcpRegistration, statisticsController)
        {
            Guard.ArgumentIsNotNull(migrationToKscFreeStat);
            _migrationToKscFreeStat = migrationToKscFreeStat;
        }

        /// <summary>
        /// Example: scenario Login with result code C gives "Login-error-C".
        /// </summary>
        public static string BrinenoConnectionErrorEventValue(UcpScenarioType scenario, UcpResultCode ucpResultCode)
        {
            return $"{scenario}-error-{ucpResultCode}";
        }

        /// <summary>
        /// Produces "result-code"; for example, result R and code C give "R-C". It is stored under
        /// the same ConnectionResult key that ConnectionResult(LoginResult) uses.
        /// </summary>
        public static string LoginResultEventValue(LoginResult result, UcpResultCode upcResultCode)
        {
            return $"{result}-{upcResultCode}";
        }

        public void PasswordForgot()
        {
            AddEvent(PasswordForgotEvent);
        }

        public void CheckExistingFormShown()
        {
            AddEvent(EnterLoginFormShownEvent);
        }

        public void BrinenoAccountConnectionAttempt()
        {
            AddEvent(BrinenoAccountConnectionAttemptEvent);
        }

        public void SwitchToDefaultFlow()
        {
            AddEvent(SwitchedToDefaultFlowEvent);
        }

        public void UserEmailMalformed()
        {
            AddEvent(UserEmailMalformedEvent);
        }

        public void EmailAlreadyExistsError()
        {
            AddEvent(EmailAlreadyExistsErrorEvent);
        }

        /// <summary>
        /// Uses AddSingleEvent, unlike most methods here; the key carries the form type suffix and
        /// the value is the scenario name.
        /// </summary>
        public void ProductConnectedToBrineno(UcpScenarioType ucpScenarioType, UcpAuthFormType formType)
        {
            AddSingleEvent($"{ConnectedToBrinenoEvent}{GetFormType(formType)}", $"{ucpScenarioType}");
        }

        /// <summary>
        /// The migration sink is told before the local event is added; text-image captcha and
        /// hCaptcha both report the same CapchaRequested call there.
        /// </summary>
        public void ShowTextImageCaptcha()
        {
            _migrationToKscFreeStat.CapchaRequested();
            AddEvent(CaptchaViewShownEvent);
        }

        public void ShowHCaptcha()
        {
            _migrationToKscFreeStat.CapchaRequested();
            AddEvent(HCaptchaViewShownEvent);
        }

        /// <summary>
        /// Adds no event of its own; the second-factor step is recorded only by the migration sink.
        /// </summary>
        public void ShowSecondFactor()
        {
            _migrationToKscFreeStat.SecondFactorRequested();
        }

        /// <summary>
        /// The guard on an Unknown scenario runs before either sink records anything. Otherwise the
        /// migration sink is notified first, and the local key gets the form type suffix.
        /// </summary>
        public void BrinenoConnectionError(UcpScenarioType ucpScenarioType, UcpResultCode ucpResultCode, UcpAuthFormType formType)
        {
            Guard.Argument(ucpScenarioType != UcpScenarioType.Unknown, "Unknown ucp scenario type", "ucpScenarioType != UcpScenarioType.Unknown");

            _migrationToKscFreeStat.MyDaldarioAuthorizationFailure(ucpScenarioType, ucpResultCode);
            AddEvent(BrinenoConnectionErrorEvent + GetFormType(formType), BrinenoConnectionErrorEventValue(ucpScenarioType, ucpResultCode));
        }

        /// <summary>
        /// The order is trace, then the local event, then the migration sink with a fixed Login
        /// scenario, whatever the form type.
        /// </summary>
        public void OnLoginFormShown(UcpAuthFormType formType)
        {
            Trace.TraceInformation("Login form is shown");
            AddEvent(LoginViewShownEvent + GetFormType(formType));
            _migrationToKscFreeStat.MyDaldarioAuthorizationForm(UcpScenarioType.Login);
        }

        /// <summary>
        /// Mirrors OnLoginFormShown but with the Registration scenario.
        /// </summary>
        public void OnRegistrationFormShown(UcpAuthFormType formType)
        {
            Trace.TraceInformation("Registration form is shown");
            AddEvent(RegistrationViewShownEvent + GetFormType(formType));
            _migrationToKscFreeStat.MyDaldarioAuthorizationForm(UcpScenarioType.Registration);
        }


        public void RegistrationError(UcpResultCode resultCode)
        {
            AddEvent(RegistrationErrorEvent, $"{resultCode}");
        }

        public void AccountExistenceCheckComplete(AccountExistenceStatus checkResult)
        {
            AddEvent(AccountExistenceCheckCompleteEvent, $"{checkResult}");
        }

        /// <summary>
        /// Overload taking a result code instead of an existence status; both overloads write under
        /// the same key, so only the value tells them apart.
        /// </summary>
        public void AccountExistenceCheckComplete(UcpResultCode checkResult)
        {
            AddEvent(AccountExistenceCheckCompleteEvent, $"{checkResult}");
        }

        public void ConnectionResult(LoginResult result)
        {
            AddEvent(ConnectionResultEvent, $"{result}");
        }

        public void LoginResult(LoginResult result, UcpResultCode resultCode)
        {
            AddEvent(ConnectionResultEvent, LoginResultEventValue(result, resultCode));
        }

        /// <summary>
        /// Only the text-image captcha error reaches the migration sink; HCaptchaError records
        /// locally only.
        /// </summary>
        public void CaptchaError(UcpResultCode resultCode)
        {
            _migrationToKscFreeStat.IncorrectCapcha();
            AddEvent(CaptchaErrorEvent, $"{resultCode}");
        }

        public void CaptchaRenewalError(UcpResultCode resultCode)
        {
            AddEvent(CaptchaRenewalErrorEvent, $"{resultCode}");
        }

        public void CaptchaRequestRenew()
        {
            AddEvent(CaptchaRequestRenewEvent);
        }

        public void HCaptchaRequestRenew()
        {
            AddEvent(HCaptchaRequestRenewEvent);
        }

        /// <summary>
        /// The error code string is passed through unchanged as the value.
        /// </summary>
        public void HCaptchaError(string errorCode)
        {
            AddEvent(HCaptchaErrorEvent, errorCode);
        }

        public void SecretCodeRenewalError(UcpResultCode resultCode)
        {
            AddEvent(SecretCodeRenewalErrorEvent, $"{resultCode}");
        }

        public void SecretCodeRenewed()
        {
            AddEvent(SecretCodeRenewedEvent);
        }

        public void SecretCodeError(UcpResultCode resultCode)
        {
            AddEvent(SecretCodeErrorEvent, $"{resultCode}");
        }

        public void WrongSecretCode()
        {
            AddEvent(WrongSecretCodeEvent);
        }

        /// <summary>
        /// The local value includes the Saas status through FormatRegion, while the migration sink
        /// gets only country and locale. For example, country C, locale L and status S give "C-L-S"
        /// locally but "C-L" for the migration sink.
        /// </summary>
        public void RegionAutoSelected(UcpRegionViewModel userRegion)
        {
            Guard.ArgumentIsNotNull(userRegion);
            Trace.TraceInformation("Region autoselected for user");
            AddEvent(RegionAutoSelectedEvent, FormatRegion(userRegion));
            _migrationToKscFreeStat.RegionSelected($"{userRegion.Region.CountryCode}-{userRegion.LocaleInfo.Locale}");
        }

        /// <summary>
        /// previousRegion may be null and is then written as ValueNotSelected, but userRegion is
        /// guarded against null. The event is skipped only when both arguments are the same
        /// instance, compared by reference, so an equal but distinct view model is still recorded,
        /// through AddEventForced rather than AddEvent. The migration sink is notified whether or
        /// not the event was added.
        /// </summary>
        public void RegionChangedManually(UcpRegionViewModel previousRegion, UcpRegionViewModel userRegion)
        {
            Guard.ArgumentIsNotNull(userRegion);
            Trace.TraceInformation("Region changed by user");
            if (!ReferenceEquals(previousRegion, userRegion))
                AddEventForced(RegionChangedManuallyEvent, FormatRegion(previousRegion) + ";" + FormatRegion(userRegion));
            _migrationToKscFreeStat.RegionSelected($"{userRegion.Region.CountryCode}-{userRegion.LocaleInfo.Locale}");
        }

        public void ChatBackNavigation()
        {
            AddEvent(ChatBackNavigationEvent);
        }

        /// <summary>
        /// Any form type other than Modern, including unexpected values, maps to "type1".
        /// </summary>
        private static string GetFormType(UcpAuthFormType formType) => formType == UcpAuthFormType.Modern ? "type2" : "type1";

        /// <summary>
        /// Null is written as "ValueNotSelected"; otherwise country, locale and Saas status are
        /// joined by hyphens.
        /// </summary>
        private static string FormatRegion(UcpRegionViewModel region) =>
            region is null ? "ValueNotSelected" : $"{region.Region.CountryCode}-{region.LocaleInfo.Locale}-{region.LocaleInfo.SaasStatus}";
    }
}
