// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace eka
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AccountExistenceCheckerPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ActionValue
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AddLicenseByActivationCodeRequestCallbackPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AddLicenseByActivationCodeRequesterPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AlertsRequestCompleteCallbackPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AnyStructPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AuthenticationCallbackPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CancellablePtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CatalogRequestCallbackPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CommercialLicensesRequestCallbackPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CommercialLicensesRequesterPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CreateSignInSessionCompletionCallbackPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CreateSignUpSessionCompletionCallbackPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CreateSubaccountCallbackPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CredentialsStore
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CriticalSection
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DeanonymizationByAnonymousIdCallbackPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DeanonymizationResultCallbackPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DeanonymizeUserRequestCallbackPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DeanonymizeUserRequesterPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DirectServiceStrategy
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Exception
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FeatureUsageControlPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct File
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FreeLicenseRequestCallbackPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FreeLicenseRequesterPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct GetShareLicenseTokenDataCallbackPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct GetUisDiscoveryExternalIdentityProvidersCallback2Ptr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct GetUisDiscoveryExternalIdentityProvidersCallbackPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IAsyncOperationController
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ICancellable
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IIO
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IObject
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IOperationResultCallback
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IServiceLocator
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IServiceRegistry
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct InputCommandValue
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IpmContentArrayPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IpmContentPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IpmNewsProviderPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IpmUserPreferencesPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IssueShareLicenseTokenCallbackPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct KisAntiBannerStateEventsPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct KisAntiBannerStateEventsSubscriptionPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct KisAntiTrackingStateEventsPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct KisAntiTrackingStateEventsSubscriptionPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct KisFacadeAdapterPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct KisLicenseEventsPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct KisLicenseEventsSubscriptionPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LicenseActivationCodeRequestCallbackPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LicenseActivationCodeRequesterPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LicenseObjectInfoOption
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LicenseRequestCallbackPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LicensingAddLicenseByActivationCodeCallbackPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LicensingAddLicenseByActivationCodeRequesterPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LicensingCommercialLicenseRequestCallbackPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LicensingCommercialLicenseRequesterPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LicensingDaldarioAvailabilityRequestCallbackPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LicensingDaldarioAvailabilityRequesterPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LicensingFreeLicenseRequestCallbackPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LicensingFreeLicenseRequesterPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LicensingGetLicenseByActivationCodeCallbackPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LicensingGetLicenseByActivationCodeRequesterPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LicensingLicenseInfoForVpnRequestCallbackPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LicensingLicenseInfoForVpnRequesterPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LicensingLicensePremiumServicesContactsRequestCallback2Ptr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LicensingLicensePremiumServicesContactsRequestCallbackPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LicensingLicensePremiumServicesContactsRequesterPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LicensingTrialLicenseRequestCallbackPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LicensingTrialLicenseRequesterPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LicensingUserLicenseSignedBindingCallbackPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LicensingUserLicenseSignedBindingRequesterPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LoginByActivationCodeCallbackPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LoginByCodeContextPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct MultiProductNotificationLockGuardPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeExtendedUpdateStatus
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeOptionalSessionState
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeProductUpdateStatus
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NotificationSettingsFacadePtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ObjectPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct OfferRequestCallbackPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct OptionalBool
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct OptionalFirstRunWizard
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct OptionalNextRetryParams
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct OptionalPromoPage
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct OptionalRecommendation
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct OptionalRepeatInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct OptionalSecretCodeParams
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct OptionalTime
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct OptionalUInt32
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct OptionalUserProfile
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ProfileCompletionCallbackPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RegistrationQrCodeRequestCallbackPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ReportingFilesCollectionObserverPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ResultCodeException
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SaasLicensesRequestCallbackPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SaasLicensesRequesterPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SendFilesCallbackPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SerObjDescriptor
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SerObjFieldInfo
    {
        internal global::NorveVia.Platform.NativeInterop.tag_cVectorApi* dataOffs;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ServiceLocator
    {
        internal static delegate* unmanaged[Stdcall]<global::eka.ServiceLocator*, global::eka.IServiceLocator*, global::eka.ServiceLocator*> Construct;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ServiceRegistry
    {
        internal static delegate* unmanaged[Stdcall]<global::eka.ServiceRegistry*, void*, global::eka.ServiceRegistry*> Construct;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ServiceSettingsEventsPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ShareLicenseWithSubaccountCallbackPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SharingLicenseProviderPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SsoRequestResultPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct StructBase
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct StructuredFeatureUsageControlPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SupportInfoCollectorState
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SystemException
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct TrialAvailabilityRequestCallbackPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct TrialAvailabilityRequesterPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct TrialLicenseRequestCallbackPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct TrialLicenseRequesterPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UcpClientPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UcpFacadeCallbackPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UiStatisticsControlPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UiTechnicalStatisticsControlPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UisTokenProviderCallbackPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UserLicenseSignedBindingRequestCallbackPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UserLicenseSignedBindingRequesterPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UserUrlReservationGuardPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct VpnProviderModeRequestCallbackPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct VpnProviderRegionalSettingsRequestCallbackPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct VpnStatementPtr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct WlanAccessLimitationReason
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ZalsalioInstallationState
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ZalsalioPromoStatusValue
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct aaa
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct aab
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct aac
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct aad
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct aae
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct aaf
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct abi_v1_allocator
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct abl
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct abm
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct abo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct abv
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct abw
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct abx
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct abz
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct aca
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ace
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct acf
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct aci
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct acj
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ack
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct acl
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct acm
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct acn
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct aco
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ada
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ade
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct adh
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct adk
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct adm
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ado
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct adq
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct afl
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ahq
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ahx
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ail
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ain
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct aip
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct air
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ait
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct aiv
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct aix
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct aiz
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ajb
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ajd
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ajf
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ajh
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ajj
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ajl
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ajn
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ajp
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ajr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ajt
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ajv
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ajx
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ajz
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct akb
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct akd
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct akf
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct akh
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct akj
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct akl
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct akp
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct aks
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct akv
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct aky
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ala
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct alc
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ale
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct alg
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ali
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct alk
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct alm
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct alo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct alq
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct als
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct alt
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct alu
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct alw
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct aly
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ama
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct amc
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ame
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct amg
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ami
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct amk
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct amm
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct amo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct amq
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ams
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct amu
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct amw
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct amy
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ana
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct anc
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct anf
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct anh
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct anj
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct anl
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ann
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct anp
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct anr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ant
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct anv
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct anx
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct any
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct anz
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct aob
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct aod
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct aof
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct aoj
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct aoo
    {
    }
    // A native enum: the policy state events stub casts the value it points at to the policy state (inferred).
    public enum aop
    {
    }
    // A native enum: the BadUsb events stub casts its value to CancellationReason (inferred).
    public enum aot
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct aqd
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct aqe
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct aqk
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct aqo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct aqp
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct aqq
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct aqs
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct arb
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct arc
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct arf
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ark
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct arl
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct arp
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ask
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct asq
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct asy
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct atn
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct atz
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct aul
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct aum
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct aus
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct avc
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct avf
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct avg
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct avh
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct avi
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct avj
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct avk
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct avl
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct avm
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct avn
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct avw
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct avx
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct avy
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct awm
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct awo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct awp
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct awq
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct axa
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct axb
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct axd
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct axk
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct axl
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct axm
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct axn
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct axo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct axp
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct axr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct axs
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct axt
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct axx
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct axz
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ayb
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ayc
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ayd
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct aye
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ayg
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ayh
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ayi
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ayn
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ayo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ayr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ayv
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ayy
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ayz
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct azc
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct azg
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct azh
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct azi
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct azn
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct azp
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct azq
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct azs
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct azt
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct azx
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct azy
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct azz
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct baa
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bab
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct baf
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bag
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bal
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ban
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bar
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bas
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bau
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bbc
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bbd
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bbf
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bbg
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bbh
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bbj
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bbm
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bbo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bbq
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bbr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bbt
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bby
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bbz
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bcb
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bcf
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bcg
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bch
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bcj
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bcm
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bcn
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bco
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bcp
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bcq
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bcs
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bct
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bcw
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bcx
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bcy
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bda
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bdc
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bdh
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bdj
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bdn
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bdr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bds
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bdt
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bdu
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bdv
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct beb
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bec
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bed
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct beg
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bem
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ben
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bex
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bfb
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bfc
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bfd
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bfh
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bfk
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bfm
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bfr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bft
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bfu
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bfv
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bfw
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bfx
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bfy
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bga
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bgb
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bge
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bgi
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bgw
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bha
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bhd
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bhg
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bhh
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bhm
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bhn
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bhp
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bhr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bht
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bhu
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bhy
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bia
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bib
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bid
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bie
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bih
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bii
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bik
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bil
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bit
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct biu
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct biy
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bjc
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bjj
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bjk
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bjo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bjp
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bjq
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bjr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bjt
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bju
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bjv
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bjw
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bkg
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ble
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bmf
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bmo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bnm
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bnx
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bob
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bos
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bot
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bou
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bow
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct byk
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct byr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct cCfgEx
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ca
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ck
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct cl
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct cn
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct co
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct cq
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct cr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ct
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct datetime_t
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct dn
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct dp
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct dw
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct dx
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ex
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ey
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct fg
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct fh
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct guid_t
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct gv
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct gw
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct hc
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct he
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct hk
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct hl
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ii
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ik
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ip
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct iq
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct iu
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct iw
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct iy
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct iz
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct jg
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct module_information
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct mu
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct native_descriptor
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct np
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct nr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct nw
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct nx
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct oo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct optional_bool
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct optional_connection_state_reason
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct optional_datetime
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct optional_guid
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct optional_license_object_info
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct optional_security_flaw
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct optional_string
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct optional_u16string
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct optional_uint32
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct pq
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct property
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct property_bag
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct pz
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct qh
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct qi
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct qj
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct qp
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct qr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct qs
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct qt
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct qu
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct qv
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct qx
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ry
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct rz
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct sa
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct sc
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct sd
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct se
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct secure_allocator
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct sf
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct sg
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct sh
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct si
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct yk
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ym
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct yo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct yp
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct yr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ys
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct yt
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct yu
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct yy
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct za
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct zb
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct zo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct zr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct zt
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct zv
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct zy
    {
    }
}
