/*
 * Declares the business-layer contracts between managed code and native product services, together
 * with the uint enums whose values cross that boundary. Service interfaces return a ResultCode or
 * a bool marshalled as one byte (MarshalAs U1), and hand extra results back through out or ref
 * parameters. Several calls take a callback interface that the caller implements: IUcpFacade
 * reports through IUcpFacadeCallback, IDeanonymizationResultCallback,
 * IDeanonymizationByAnonymousIdCallback or ILoginByActivationCodeCallback, and
 * ISsoOptionsAvailabilityProvider reports through ISsoRequestResult. The interfaces whose names
 * end in Callback do not extend IDisposable, while most others, including every Events interface,
 * do.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    using global::NorveVia.Platform.NativeInterop;
    using global::NorveVia.Platform.NativeInterop.Details;
    using global::NorveVia.UI.Core;
    using global::NorveVia.UI.Core.Eka;
    using global::System.Runtime.InteropServices;

    /// <summary>
    /// Values do not follow declaration order. Sorted, they run SetKscFree 240, SetZennonixFs 242,
    /// SetZennonix 244, SetKscp 246, SetKis 248, SetKav 250, SetPremium 338. SetUnknown is 0, so
    /// default(FeatureSet) is SetUnknown. Casting an unlisted uint such as 241 gives a FeatureSet
    /// with no name, which Enum.ToString prints as 241.
    /// </summary>
    public enum FeatureSet : uint
    {
        SetUnknown = 0u,
        /// <summary>
        /// NonCommercial below has this same value, so the two compare equal, a switch cannot have
        /// case labels for both, and Enum.ToString of 240 may return either name.
        /// </summary>
        SetKscFree = 240u,
        SetKav = 250u,
        SetKis = 248u,
        SetKscp = 246u,
        SetPremium = 338u,
        SetZennonix = 244u,
        SetZennonixFs = 242u,
        // The migration's name for the free (non-commercial) set: the same set under another name.
        NonCommercial = SetKscFree,
    }

    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 4242822670u)]
    public interface IAgreementsPathEx : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
    {
        /// <summary>
        /// The path is looked up from two keys, the type string and a FeatureSet. Passing
        /// NonCommercial cannot be told apart from passing SetKscFree, since the same value 240
        /// arrives.
        /// </summary>
        global::System.String GetAgreementPathForFeatureSet(global::System.String type, global::NorveVia.Platform.NativeInterop.Eka.Bl.FeatureSet featureSet);

        /// <summary>
        /// Compares two feature sets under one agreement type; AreAgreementsEqual(type, SetKscFree,
        /// NonCommercial) passes 240 twice.
        /// </summary>
        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean AreAgreementsEqual(global::System.String type, global::NorveVia.Platform.NativeInterop.Eka.Bl.FeatureSet featureSet1, global::NorveVia.Platform.NativeInterop.Eka.Bl.FeatureSet featureSet2);

        /// <summary>
        /// Filter-based variant: the status comes back as the ResultCode and the path in an out
        /// string, which a C# implementation must assign before it returns normally.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode GetAgreementPathEx(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.AgreementFilter filter, out global::System.String path);
    }

    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 848866657u)]
    public interface ICompatibleBaseProductController : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
    {
        /// <summary>
        /// Two results come back: the returned bool and isInstallationCompleted. Because
        /// isInstallationCompleted is passed by ref, the caller must initialize it before the call.
        /// </summary>
        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean IsInstalled(ref global::System.Boolean isInstallationCompleted);

        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean IsStarted();

        /// <summary>
        /// productInfo is passed by ref and filled beside the ResultCode, so the caller supplies an
        /// initialized BaseProductInfo.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode GetInfo(ref global::NorveVia.Platform.NativeInterop.Eka.Bl.BaseProductInfo productInfo);

        /// <summary>
        /// Start and Reinit take no arguments and answer only with a one-byte bool.
        /// </summary>
        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean Start();

        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean Reinit();
    }

    /// <summary>
    /// Completion callback for IUcpFacade.ProcessDeanonymizationByAnonymousId. Its success carries
    /// no data, unlike IDeanonymizationResultCallback, whose success gives the account name.
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 21609582u)]
    public interface IDeanonymizationByAnonymousIdCallback : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface
    {
        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean DeanonymizationFail(global::System.Int32 result);

        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean DeanonymizationSuccess();
    }

    /// <summary>
    /// An event pair rather than a per-request callback: Started carries nothing, Finished carries
    /// the int result, and the interface extends IDisposable.
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 857937695u)]
    public interface IDeanonymizationEvents : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
    {
        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean DeanonymizationStarted();

        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean DeanonymizationFinished(global::System.Int32 deanonymizationResult);
    }

    /// <summary>
    /// Completion callback for IUcpFacade.ProcessDeanonymization; failure gives an int result and
    /// success gives the account name string.
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 3566000519u)]
    public interface IDeanonymizationResultCallback : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface
    {
        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean DeanonymizationFail(global::System.Int32 result);

        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean DeanonymizationSuccess(global::System.String accountName);
    }

    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 3181036289u)]
    public interface IInitModeResetter : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
    {
        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean IsInitMode();

        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean IsFirstStartAfterInstall();

        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean WaitResetInitModeCompletion();
    }

    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 768444461u)]
    public interface IInstallReasonProvider : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
    {
        global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.InstallReason GetReason();
    }

    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 127919507u)]
    public interface IIpmNotificationsSuppressor : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
    {
        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean NeverShowAgain(global::System.String contentId);
    }

    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 200270358u)]
    public interface IKisKsdeIntegrationPolicy : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
    {
        /// <summary>
        /// Each of the three checks takes no arguments and answers with a one-byte bool.
        /// </summary>
        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean CheckUcpCredentialsSharingPermission();

        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean CheckAdvertisePermission();

        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean CheckSharedAdaptiveScenariosPermission();
    }

    /// <summary>
    /// Receives the outcome of both IUcpFacade.LoginInUcpByActivationCode and
    /// ILoginByCodeContext.Login: the account name on success or an int result on failure.
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 2206897228u)]
    public interface ILoginByActivationCodeCallback : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface
    {
        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean LoginByActivationCodeSuccessfully(global::System.String accountName);

        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean LoginFail(global::System.Int32 result);
    }

    /// <summary>
    /// Handed to IUcpFacadeCallback.ActivationCodeAlreadyLinkedToAccount; its Login reports through
    /// an ILoginByActivationCodeCallback that the caller supplies.
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 2249782274u)]
    public interface ILoginByCodeContext : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
    {
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode Login(global::NorveVia.Platform.NativeInterop.Eka.Bl.ILoginByActivationCodeCallback callback);
    }

    /// <summary>
    /// The four calls pair by name, SkipOnceUnregistered with RemoveSkipOnceUnregistered and
    /// Suppress with Resume, and each answers with a one-byte bool.
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 1474453012u)]
    public interface IMyDaldarioUnacceptorControl : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
    {
        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean SkipOnceUnregistered();

        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean RemoveSkipOnceUnregistered();

        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean Suppress();

        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean Resume();
    }

    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 2994897436u)]
    public partial interface IPreinstalledCodeInfoProvider : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
    {
        /// <summary>
        /// Can be checked before either getter below. Both getters return a ResultCode and put the
        /// code in an out string, one plain and one decrypted.
        /// </summary>
        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean IsPreinstalledCodeAvailable();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode GetPreinstalledCode(out global::System.String code);

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode GetDecryptedPreinstalledCode(out global::System.String code);
    }

    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 813356375u)]
    public interface IPreinstalledCodeWriter : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
    {
        /// <summary>
        /// Counterpart of IPreinstalledCodeInfoProvider: WritePreinstalledCode takes a code string
        /// and ClearPreinstalledCode takes nothing, and both return a one-byte bool.
        /// </summary>
        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean WritePreinstalledCode(global::System.String code);

        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean ClearPreinstalledCode();
    }

    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 1698122251u)]
    public interface IProductLocaleManager : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
    {
        /// <summary>
        /// Setter side of the locale; IProductLocaleProvider below reads the current locale and the
        /// supported list as strings.
        /// </summary>
        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean UpdateLocale(global::System.String locale);
    }

    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 3073684051u)]
    public interface IProductLocaleProvider : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
    {
        global::System.String GetLocale();

        global::System.Collections.Generic.IList<global::System.String> GetSupportedLocales();

        /// <summary>
        /// Returns a ResultCode rather than a bool, so the answer has to be read from the code's
        /// value.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode IsAutoChangeLocaleSupported();
    }

    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 218258506u)]
    public interface IQrCodeGenerationContext : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
    {
        /// <summary>
        /// The result arrives through the Ucp.Qrcode request callback, while the out parameter
        /// hands back an IAsyncOperationController alongside the ResultCode. That type name is
        /// unqualified and resolves through this file's using directives.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode AcquireQrCode(global::NorveVia.Platform.NativeInterop.Eka.Ucp.Qrcode.IRegistrationQrCodeRequestCallback callback, out IAsyncOperationController controller);
    }

    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 661525991u)]
    public interface ISsoOptionsAvailabilityProvider : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
    {
        /// <summary>
        /// The provider list is delivered to ISsoRequestResult.OnResult as one IList of
        /// SsoProviderOption, and the URL getters below look up by providerName.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode RequestSsoProviders(global::NorveVia.Platform.NativeInterop.Eka.Bl.ISsoRequestResult callback);

        global::System.String GetProviderUrl(global::System.String providerName);

        global::System.String GetHelpUrl(global::System.String providerName);
    }

    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 2380647970u)]
    public interface ISsoRequestResult : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface
    {
        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean OnResult(global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.Bl.SsoProviderOption> ssoProviders);
    }

    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 2976033036u)]
    public interface IUIViewState : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface
    {
        /// <summary>
        /// The answer is written to isShown by ref, separately from the ResultCode status, so
        /// initialize it (for example to false) before the call.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode IsWindowActive(global::System.UInt32 windowId, ref global::System.Boolean isShown);
    }

    /// <summary>
    /// Each of the four calls returns a ResultCode and reports its outcome through the callback it
    /// takes. Registration goes through IUcpFacadeCallback, deanonymization by uisToken through
    /// IDeanonymizationResultCallback, deanonymization by anonymous id through
    /// IDeanonymizationByAnonymousIdCallback, and login through ILoginByActivationCodeCallback.
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 1368622829u)]
    public interface IUcpFacade : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
    {
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode RegisterInUcpByActivationCode(global::System.String activationCode, global::NorveVia.Platform.NativeInterop.Eka.Bl.IUcpFacadeCallback callback);

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode ProcessDeanonymization(global::System.String uisToken, global::NorveVia.Platform.NativeInterop.Eka.Bl.IDeanonymizationResultCallback callback);

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode ProcessDeanonymizationByAnonymousId(global::System.String anonymousId, global::NorveVia.Platform.NativeInterop.Eka.Bl.IDeanonymizationByAnonymousIdCallback callback);

        /// <summary>
        /// Takes an activation-code string like RegisterInUcpByActivationCode, but sends the
        /// outcome to ILoginByActivationCodeCallback instead of IUcpFacadeCallback.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode LoginInUcpByActivationCode(global::System.String activationCode, global::NorveVia.Platform.NativeInterop.Eka.Bl.ILoginByActivationCodeCallback callback);
    }

    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 3978132382u)]
    public interface IUcpFacadeCallback : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface
    {
        /// <summary>
        /// RegistrationByActivationCodeSuccessfully carries no data; the account name appears only
        /// in LoginToAnotherAccountByActivationCodeSuccessfully and
        /// ActivationCodeAlreadyLinkedToAccount.
        /// </summary>
        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean RegistrationByActivationCodeSuccessfully();

        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean LoginToAnotherAccountByActivationCodeSuccessfully(global::System.String accountName);

        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean RegistrationFail(global::System.Int32 result);

        /// <summary>
        /// Gives the account name together with an ILoginByCodeContext, whose Login reports through
        /// ILoginByActivationCodeCallback.
        /// </summary>
        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean ActivationCodeAlreadyLinkedToAccount(global::System.String accountName, global::NorveVia.Platform.NativeInterop.Eka.Bl.ILoginByCodeContext context);
    }

    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 2288536865u)]
    public interface IUcpPreinstalledCredentialsRegistration : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
    {
        /// <summary>
        /// StartRegistration and DiscardRegistration return a ResultCode, while
        /// IsRegistrationAvailable returns a bool.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode StartRegistration();

        /// <summary>
        /// unregisterUcp crosses as a one-byte bool (MarshalAs U1), like the bool returns in this
        /// file.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode DiscardRegistration([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] global::System.Boolean unregisterUcp);

        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean IsRegistrationAvailable();

        /// <summary>
        /// Returns two out values beside the ResultCode: the account id and whether it is
        /// preinstalled.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode GetRegistrationAccountId(out global::System.String accountId, out global::System.Boolean isPreinstalled);
    }

    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 2176346097u)]
    public interface IUcpRegistrationWithOtherProductCredentials : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
    {
        /// <summary>
        /// All three calls work with an account-id string, and GetAvailableRegistration hands one
        /// back through out.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode StartRegistration(global::System.String accountId);

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode DiscardRegistration(global::System.String accountId);

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode GetAvailableRegistration(out global::System.String accountId);
    }

    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 3701532049u)]
    public interface IUcpSettingsFacade : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
    {
        /// <summary>
        /// settings is filled by ref, so the caller passes an initialized UcpFacadeSettings.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode GetActualSettings(ref global::NorveVia.Platform.NativeInterop.Eka.Bl.UcpFacadeSettings settings);
    }

    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 2884071628u)]
    public interface IUiStatUpdatableConfig : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
    {
        /// <summary>
        /// Returns the config as a UiStatisticsInfo value; IUiStatUpdatableConfigEvents below
        /// signals that it was updated.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.Bl.UiStatisticsInfo GetConfig();
    }

    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 1431742332u)]
    public interface IUiStatUpdatableConfigEvents : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
    {
        /// <summary>
        /// Carries no data, so the config itself is read through IUiStatUpdatableConfig.GetConfig.
        /// </summary>
        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean OnConfigUpdated();
    }

    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 2416115300u)]
    public interface IUserUrlReservationManager : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
    {
        /// <summary>
        /// Returns one IUserUrlReservationGuard per call for the given URL string.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.Bl.IUserUrlReservationGuard ReserveUrl(global::System.String url);
    }

    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 1554139912u)]
    public interface IVpnBundleInfoProvider : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
    {
        /// <summary>
        /// A zero out value reads as Standalone, not Unknown, because Standalone is 0 and Unknown
        /// is uint.MaxValue.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode ReadBundleType(out global::NorveVia.Platform.NativeInterop.Eka.Bl.VpnBundleProductType bundle);

        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean IsLightFrwSupported();
    }

    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 3317969435u)]
    public interface IWiFiProtectionStateController : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
    {
        /// <summary>
        /// Takes the WifiProtectionState enum declared below: Enable 0, Disable 1 or UNDEFINED 2.
        /// </summary>
        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean SetAllowableStateByOtherProduct(global::NorveVia.Platform.NativeInterop.Eka.Bl.WifiProtectionState state);

        global::NorveVia.Platform.NativeInterop.Eka.Bl.WiFiProtectionState GetProtectionState();
    }

    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 3948207464u)]
    public interface IWiFiProtectionStateEvents : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
    {
        /// <summary>
        /// Event counterpart of GetProtectionState, passing the same WiFiProtectionState type.
        /// </summary>
        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean OnStateChanged(global::NorveVia.Platform.NativeInterop.Eka.Bl.WiFiProtectionState state);
    }

    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 4060182208u)]
    public partial interface IWlanAccessLimitationStatus : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
    {
        /// <summary>
        /// The reason comes back through out beside the ResultCode; None (0) is the enum's zero
        /// value.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode GetFunctionalityLimitationReason(out global::NorveVia.Platform.NativeInterop.Eka.Bl.WlanAccessLimitationReason reason);
    }

    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 3081956791u)]
    public interface IWlanAccessLimitationStatusEvents : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
    {
        /// <summary>
        /// Event counterpart of GetFunctionalityLimitationReason, carrying the same
        /// WlanAccessLimitationReason enum.
        /// </summary>
        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean OnFunctionalityLimitationReasonChanged(global::NorveVia.Platform.NativeInterop.Eka.Bl.WlanAccessLimitationReason reason);
    }

    /// <summary>
    /// Unknown is 0, so it is also default(KsnSegment).
    /// </summary>
    public enum KsnSegment : uint
    {
        Unknown = 0u,
        Global = 1u,
        National = 2u,
    }

    /// <summary>
    /// Values are not in declaration order; for example, ZennonixPc (22) comes last. Unknown is
    /// uint.MaxValue (4294967295), so default(VpnBundleProductType) is Standalone.
    /// </summary>
    public enum VpnBundleProductType : uint
    {
        Standalone = 0u,
        Unknown = uint.MaxValue,
        Kis = 1u,
        Kav = 2u,
        Pure = 8u,
        Kfa = 65u,
        Saas = 81u,
        Daldario4Win = 107u,
        ZennonixPc = 22u,
    }

    /// <summary>
    /// Enable is 0, so default(WifiProtectionState) is Enable, not UNDEFINED.
    /// </summary>
    public enum WifiProtectionState : uint
    {
        Enable = 0u,
        Disable = 1u,
        // The state 055's LocationServicesInfoProvider keeps while no controller answers: next free value.
        UNDEFINED = 2u,
    }

    /// <summary>
    /// BySettings is 0 and the default.
    /// </summary>
    public enum WifiProtectionStateReason : uint
    {
        BySettings = 0u,
        ByOtherProduct = 1u,
    }

    /// <summary>
    /// None is 0 and the default.
    /// </summary>
    public enum WlanAccessLimitationReason : uint
    {
        None = 0u,
        LocationservicesTurnedOff = 1u,
        RestartRequired = 2u,
        // The reason 055's LocationServicesInfoProvider reports while the limitation is unknown: next free value.
        NoLocationPermission = 3u,
    }
}
