using System.Runtime.CompilerServices;
using EKABLToolkit;
using EKABLToolkit.NativeBridge;
using EKABLToolkit.TypeMarshal;
using KSdeEkaBl = NorveVia.Platform.NativeInterop.Eka.Bl;
using KSdeEkaAlerts = NorveVia.Platform.NativeInterop.Eka.Bl.Alerts;
using KSdeEkaIpm = NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using KSdeEkaKprs = NorveVia.Platform.NativeInterop.Eka;
using KSdeEkaProductPlatform = NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using KSdeEkaProductPlatformBl = NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl;
using KSdeEkaFeatureUsage = NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage;
using KSdeEkaLicensing = NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing;
using KSdeEkaDeanonymizeUser = NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.DeanonymizeUser;
using KSdeEkaSharingLicense = NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.SharingLicense;
using KSdeEkaKsde = NorveVia.Platform.NativeInterop.Eka.Ksde;
using KSdeEkaInterproductFacade = NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade;

internal partial class Module1
{
    internal static unsafe KSdeEkaDeanonymizeUser.IRequester toManaged(ucp.licensing.deanonymize_user.IRequester* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        KSdeEkaDeanonymizeUser.IRequester result;
        if (value != null)
            result = (KSdeEkaDeanonymizeUser.IRequester)toManaged((eka.IObject*)value, 532812720u, serviceLocatorForCreateLocalObjects);
        else
            result = null;
        return result;
    }

    internal static unsafe KSdeEkaLicensing.ICommercialLicenseRequester toManaged(ucp.licensing.ICommercialLicenseRequester* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        KSdeEkaLicensing.ICommercialLicenseRequester result;
        if (value != null)
            result = (KSdeEkaLicensing.ICommercialLicenseRequester)toManaged((eka.IObject*)value, 508147958u, serviceLocatorForCreateLocalObjects);
        else
            result = null;
        return result;
    }

    internal static unsafe KSdeEkaLicensing.ITrialLicenseRequester toManaged(ucp.licensing.ITrialLicenseRequester* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        KSdeEkaLicensing.ITrialLicenseRequester result;
        if (value != null)
            result = (KSdeEkaLicensing.ITrialLicenseRequester)toManaged((eka.IObject*)value, 1893629109u, serviceLocatorForCreateLocalObjects);
        else
            result = null;
        return result;
    }

    internal static unsafe KSdeEkaLicensing.IFreeLicenseRequester toManaged(ucp.licensing.IFreeLicenseRequester* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        KSdeEkaLicensing.IFreeLicenseRequester result;
        if (value != null)
            result = (KSdeEkaLicensing.IFreeLicenseRequester)toManaged((eka.IObject*)value, 326879577u, serviceLocatorForCreateLocalObjects);
        else
            result = null;
        return result;
    }

    internal static unsafe KSdeEkaLicensing.IDaldarioAvailabilityRequester toManaged(ucp.licensing.IDaldarioAvailabilityRequester* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        KSdeEkaLicensing.IDaldarioAvailabilityRequester result;
        if (value != null)
            result = (KSdeEkaLicensing.IDaldarioAvailabilityRequester)toManaged((eka.IObject*)value, 1254116569u, serviceLocatorForCreateLocalObjects);
        else
            result = null;
        return result;
    }

    internal static unsafe KSdeEkaLicensing.IUserLicenseSignedBindingRequester toManaged(ucp.licensing.IUserLicenseSignedBindingRequester* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        KSdeEkaLicensing.IUserLicenseSignedBindingRequester result;
        if (value != null)
            result = (KSdeEkaLicensing.IUserLicenseSignedBindingRequester)toManaged((eka.IObject*)value, 3370719787u, serviceLocatorForCreateLocalObjects);
        else
            result = null;
        return result;
    }

    internal static unsafe KSdeEkaLicensing.IAddLicenseByActivationCodeRequester toManaged(ucp.licensing.IAddLicenseByActivationCodeRequester* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        KSdeEkaLicensing.IAddLicenseByActivationCodeRequester result;
        if (value != null)
            result = (KSdeEkaLicensing.IAddLicenseByActivationCodeRequester)toManaged((eka.IObject*)value, 2749022425u, serviceLocatorForCreateLocalObjects);
        else
            result = null;
        return result;
    }

    internal static unsafe KSdeEkaLicensing.IGetLicenseByActivationCodeRequester toManaged(ucp.licensing.IGetLicenseByActivationCodeRequester* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        KSdeEkaLicensing.IGetLicenseByActivationCodeRequester result;
        if (value != null)
            result = (KSdeEkaLicensing.IGetLicenseByActivationCodeRequester)toManaged((eka.IObject*)value, 2453989422u, serviceLocatorForCreateLocalObjects);
        else
            result = null;
        return result;
    }

    internal static unsafe KSdeEkaLicensing.ILicenseInfoForVpnRequester toManaged(ucp.licensing.ILicenseInfoForVpnRequester* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        KSdeEkaLicensing.ILicenseInfoForVpnRequester result;
        if (value != null)
            result = (KSdeEkaLicensing.ILicenseInfoForVpnRequester)toManaged((eka.IObject*)value, 2449008899u, serviceLocatorForCreateLocalObjects);
        else
            result = null;
        return result;
    }

    internal static unsafe KSdeEkaLicensing.ILicensePremiumServicesContactsRequester toManaged(ucp.licensing.ILicensePremiumServicesContactsRequester* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        KSdeEkaLicensing.ILicensePremiumServicesContactsRequester result;
        if (value != null)
            result = (KSdeEkaLicensing.ILicensePremiumServicesContactsRequester)toManaged((eka.IObject*)value, 1247859035u, serviceLocatorForCreateLocalObjects);
        else
            result = null;
        return result;
    }

    internal static unsafe KSdeEkaSharingLicense.ISharingLicenseProvider toManaged(ucp.licensing.sharing_license.ISharingLicenseProvider* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        KSdeEkaSharingLicense.ISharingLicenseProvider result;
        if (value != null)
            result = (KSdeEkaSharingLicense.ISharingLicenseProvider)toManaged((eka.IObject*)value, 4191395975u, serviceLocatorForCreateLocalObjects);
        else
            result = null;
        return result;
    }

    internal static unsafe KSdeEkaKprs.ICancellable toManaged(eka.ICancellable* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        KSdeEkaKprs.ICancellable result;
        if (value != null)
            result = (KSdeEkaKprs.ICancellable)toManaged((eka.IObject*)value, 3145775383u, serviceLocatorForCreateLocalObjects);
        else
            result = null;
        return result;
    }

    internal static unsafe KSdeEkaProductPlatform.INotificationSettingsFacade toManaged(product_platform.INotificationSettingsFacade* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        KSdeEkaProductPlatform.INotificationSettingsFacade result;
        if (value != null)
            result = (KSdeEkaProductPlatform.INotificationSettingsFacade)toManaged((eka.IObject*)value, 1581142551u, serviceLocatorForCreateLocalObjects);
        else
            result = null;
        return result;
    }

    internal static unsafe KSdeEkaAlerts.IRequestCompleteCallback toManaged(bl.alerts.IRequestCompleteCallback* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        KSdeEkaAlerts.IRequestCompleteCallback result;
        if (value != null)
            result = (KSdeEkaAlerts.IRequestCompleteCallback)toManaged((eka.IObject*)value, 1485625136u, serviceLocatorForCreateLocalObjects);
        else
            result = null;
        return result;
    }

    internal static unsafe KSdeEkaIpm.IIpmUserPreferences toManaged(product_platform.ipm.IIpmUserPreferences* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        KSdeEkaIpm.IIpmUserPreferences result;
        if (value != null)
            result = (KSdeEkaIpm.IIpmUserPreferences)toManaged((eka.IObject*)value, 733154021u, serviceLocatorForCreateLocalObjects);
        else
            result = null;
        return result;
    }

    internal static unsafe KSdeEkaIpm.IContent toManaged(product_platform.ipm.IContent* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        KSdeEkaIpm.IContent result;
        if (value != null)
            result = (KSdeEkaIpm.IContent)toManaged((eka.IObject*)value, 2681251100u, serviceLocatorForCreateLocalObjects);
        else
            result = null;
        return result;
    }

    internal static unsafe KSdeEkaIpm.IContentArray toManaged(product_platform.ipm.IContentArray* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        KSdeEkaIpm.IContentArray result;
        if (value != null)
            result = (KSdeEkaIpm.IContentArray)toManaged((eka.IObject*)value, 3292066274u, serviceLocatorForCreateLocalObjects);
        else
            result = null;
        return result;
    }

    internal static unsafe KSdeEkaIpm.IIpmNewsProvider toManaged(product_platform.ipm.IIpmNewsProvider* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        KSdeEkaIpm.IIpmNewsProvider result;
        if (value != null)
            result = (KSdeEkaIpm.IIpmNewsProvider)toManaged((eka.IObject*)value, 3525337955u, serviceLocatorForCreateLocalObjects);
        else
            result = null;
        return result;
    }

    internal static unsafe KSdeEkaBl.IUserUrlReservationGuard toManaged(bl.IUserUrlReservationGuard* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        KSdeEkaBl.IUserUrlReservationGuard result;
        if (value != null)
            result = (KSdeEkaBl.IUserUrlReservationGuard)toManaged((eka.IObject*)value, 1570081926u, serviceLocatorForCreateLocalObjects);
        else
            result = null;
        return result;
    }

    internal static unsafe KSdeEkaBl.ILoginByCodeContext toManaged(bl.ILoginByCodeContext* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        KSdeEkaBl.ILoginByCodeContext result;
        if (value != null)
            result = (KSdeEkaBl.ILoginByCodeContext)toManaged((eka.IObject*)value, 2249782274u, serviceLocatorForCreateLocalObjects);
        else
            result = null;
        return result;
    }

    internal static unsafe KSdeEkaFeatureUsage.IFeatureUsageControl toManaged(product_platform.bl.feature_usage.IFeatureUsageControl* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        KSdeEkaFeatureUsage.IFeatureUsageControl result;
        if (value != null)
            result = (KSdeEkaFeatureUsage.IFeatureUsageControl)toManaged((eka.IObject*)value, 2904175244u, serviceLocatorForCreateLocalObjects);
        else
            result = null;
        return result;
    }

    internal static unsafe KSdeEkaFeatureUsage.IUiStatisticsControl toManaged(product_platform.bl.feature_usage.IUiStatisticsControl* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        KSdeEkaFeatureUsage.IUiStatisticsControl result;
        if (value != null)
            result = (KSdeEkaFeatureUsage.IUiStatisticsControl)toManaged((eka.IObject*)value, 1787267019u, serviceLocatorForCreateLocalObjects);
        else
            result = null;
        return result;
    }

    internal static unsafe KSdeEkaFeatureUsage.IStructuredFeatureUsageControl toManaged(product_platform.bl.feature_usage.IStructuredFeatureUsageControl* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        KSdeEkaFeatureUsage.IStructuredFeatureUsageControl result;
        if (value != null)
            result = (KSdeEkaFeatureUsage.IStructuredFeatureUsageControl)toManaged((eka.IObject*)value, 1900061268u, serviceLocatorForCreateLocalObjects);
        else
            result = null;
        return result;
    }

    internal static unsafe KSdeEkaFeatureUsage.IUiTechnicalStatisticsControl toManaged(product_platform.bl.feature_usage.IUiTechnicalStatisticsControl* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        KSdeEkaFeatureUsage.IUiTechnicalStatisticsControl result;
        if (value != null)
            result = (KSdeEkaFeatureUsage.IUiTechnicalStatisticsControl)toManaged((eka.IObject*)value, 232823713u, serviceLocatorForCreateLocalObjects);
        else
            result = null;
        return result;
    }

    internal static unsafe KSdeEkaProductPlatform.IMultiProductNotificationLockGuard toManaged(product_platform.IMultiProductNotificationLockGuard* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        KSdeEkaProductPlatform.IMultiProductNotificationLockGuard result;
        if (value != null)
            result = (KSdeEkaProductPlatform.IMultiProductNotificationLockGuard)toManaged((eka.IObject*)value, 3144974455u, serviceLocatorForCreateLocalObjects);
        else
            result = null;
        return result;
    }

    internal static unsafe KSdeEkaKsde.IKisLicenseEventsSubscription toManaged(ksde.IKisLicenseEventsSubscription* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        KSdeEkaKsde.IKisLicenseEventsSubscription result;
        if (value != null)
            result = (KSdeEkaKsde.IKisLicenseEventsSubscription)toManaged((eka.IObject*)value, 1098854544u, serviceLocatorForCreateLocalObjects);
        else
            result = null;
        return result;
    }

    internal static unsafe KSdeEkaInterproductFacade.IKisAntiTrackingStateEventsSubscription toManaged(ksde.interproduct_facade.IKisAntiTrackingStateEventsSubscription* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        KSdeEkaInterproductFacade.IKisAntiTrackingStateEventsSubscription result;
        if (value != null)
            result = (KSdeEkaInterproductFacade.IKisAntiTrackingStateEventsSubscription)toManaged((eka.IObject*)value, 1213095430u, serviceLocatorForCreateLocalObjects);
        else
            result = null;
        return result;
    }

    internal static unsafe KSdeEkaInterproductFacade.IKisAntiBannerStateEventsSubscription toManaged(ksde.interproduct_facade.IKisAntiBannerStateEventsSubscription* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        KSdeEkaInterproductFacade.IKisAntiBannerStateEventsSubscription result;
        if (value != null)
            result = (KSdeEkaInterproductFacade.IKisAntiBannerStateEventsSubscription)toManaged((eka.IObject*)value, 1376150343u, serviceLocatorForCreateLocalObjects);
        else
            result = null;
        return result;
    }

    internal static unsafe KSdeEkaKsde.IKisFacadeAdapter toManaged(ksde.IKisFacadeAdapter* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        KSdeEkaKsde.IKisFacadeAdapter result;
        if (value != null)
            result = (KSdeEkaKsde.IKisFacadeAdapter)toManaged((eka.IObject*)value, 679878666u, serviceLocatorForCreateLocalObjects);
        else
            result = null;
        return result;
    }

    internal static unsafe KSdeEkaKsde.IVpnStatement toManaged(ksde.IVpnStatement* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        KSdeEkaKsde.IVpnStatement result;
        if (value != null)
            result = (KSdeEkaKsde.IVpnStatement)toManaged((eka.IObject*)value, 2892903248u, serviceLocatorForCreateLocalObjects);
        else
            result = null;
        return result;
    }

    internal static unsafe void* DeletingDestructor(eka.ada* instance, uint flags)
    {
        Destruct(instance);
        if ((flags & 1) != 0)
        {
            @delete((void*)instance, 16);
        }
        return (void*)instance;
    }

    internal static unsafe void* DeletingDestructor(eka.ade* instance, uint flags)
    {
        Destruct(instance);
        if ((flags & 1) != 0)
        {
            @delete((void*)instance, 16);
        }
        return (void*)instance;
    }

    internal static unsafe void* DeletingDestructor(eka.adh* instance, uint flags)
    {
        Destruct(instance);
        if ((flags & 1) != 0)
        {
            @delete((void*)instance, 16);
        }
        return (void*)instance;
    }

    internal static unsafe void* DeletingDestructor(eka.adk* instance, uint flags)
    {
        Destruct(instance);
        if ((flags & 1) != 0)
        {
            @delete((void*)instance, 16);
        }
        return (void*)instance;
    }

    internal static unsafe void* DeletingDestructor(eka.adm* instance, uint flags)
    {
        Destruct(instance);
        if ((flags & 1) != 0)
        {
            @delete((void*)instance, 16);
        }
        return (void*)instance;
    }

    internal static unsafe void* DeletingDestructor(eka.ado* instance, uint flags)
    {
        Destruct(instance);
        if ((flags & 1) != 0)
        {
            @delete((void*)instance, 16);
        }
        return (void*)instance;
    }

    internal static unsafe void* DeletingDestructor(eka.adq* instance, uint flags)
    {
        Destruct(instance);
        if ((flags & 1) != 0)
        {
            @delete((void*)instance, 16);
        }
        return (void*)instance;
    }

    internal static unsafe void* DeletingDestructor(eka.ail* instance, uint flags)
    {
        Destruct(instance);
        if ((flags & 1) != 0)
        {
            @delete((void*)instance, 16);
        }
        return (void*)instance;
    }

    internal static unsafe void* DeletingDestructor(eka.ain* instance, uint flags)
    {
        Destruct(instance);
        if ((flags & 1) != 0)
        {
            @delete((void*)instance, 16);
        }
        return (void*)instance;
    }

    internal static unsafe void* DeletingDestructor(eka.aip* instance, uint flags)
    {
        Destruct(instance);
        if ((flags & 1) != 0)
        {
            @delete((void*)instance, 16);
        }
        return (void*)instance;
    }

    internal static unsafe void* DeletingDestructor(eka.air* instance, uint flags)
    {
        Destruct(instance);
        if ((flags & 1) != 0)
        {
            @delete((void*)instance, 16);
        }
        return (void*)instance;
    }

    internal static unsafe void* DeletingDestructor(eka.ait* instance, uint flags)
    {
        Destruct(instance);
        if ((flags & 1) != 0)
        {
            @delete((void*)instance, 16);
        }
        return (void*)instance;
    }

    internal static unsafe void* DeletingDestructor(eka.aiv* instance, uint flags)
    {
        Destruct(instance);
        if ((flags & 1) != 0)
        {
            @delete((void*)instance, 16);
        }
        return (void*)instance;
    }

    internal static unsafe void* DeletingDestructor(eka.aix* instance, uint flags)
    {
        Destruct(instance);
        if ((flags & 1) != 0)
        {
            @delete((void*)instance, 16);
        }
        return (void*)instance;
    }

    internal static unsafe void* DeletingDestructor(eka.aiz* instance, uint flags)
    {
        Destruct(instance);
        if ((flags & 1) != 0)
        {
            @delete((void*)instance, 16);
        }
        return (void*)instance;
    }

    internal static unsafe void* DeletingDestructor(eka.ajb* instance, uint flags)
    {
        Destruct(instance);
        if ((flags & 1) != 0)
        {
            @delete((void*)instance, 16);
        }
        return (void*)instance;
    }

    internal static unsafe void* DeletingDestructor(eka.ajd* instance, uint flags)
    {
        Destruct(instance);
        if ((flags & 1) != 0)
        {
            @delete((void*)instance, 16);
        }
        return (void*)instance;
    }

    internal static unsafe void* DeletingDestructor(eka.ajf* instance, uint flags)
    {
        Destruct(instance);
        if ((flags & 1) != 0)
        {
            @delete((void*)instance, 16);
        }
        return (void*)instance;
    }

    internal static unsafe void* DeletingDestructor(eka.ajh* instance, uint flags)
    {
        Destruct(instance);
        if ((flags & 1) != 0)
        {
            @delete((void*)instance, 16);
        }
        return (void*)instance;
    }

    internal static unsafe void* DeletingDestructor(eka.ajj* instance, uint flags)
    {
        Destruct(instance);
        if ((flags & 1) != 0)
        {
            @delete((void*)instance, 16);
        }
        return (void*)instance;
    }

    internal static unsafe void* DeletingDestructor(eka.ajl* instance, uint flags)
    {
        Destruct(instance);
        if ((flags & 1) != 0)
        {
            @delete((void*)instance, 16);
        }
        return (void*)instance;
    }

    internal static unsafe void* DeletingDestructor(eka.ajn* instance, uint flags)
    {
        Destruct(instance);
        if ((flags & 1) != 0)
        {
            @delete((void*)instance, 16);
        }
        return (void*)instance;
    }

    internal static unsafe void* DeletingDestructor(eka.ajp* instance, uint flags)
    {
        Destruct(instance);
        if ((flags & 1) != 0)
        {
            @delete((void*)instance, 16);
        }
        return (void*)instance;
    }

    internal static unsafe void* DeletingDestructor(eka.ajr* instance, uint flags)
    {
        Destruct(instance);
        if ((flags & 1) != 0)
        {
            @delete((void*)instance, 16);
        }
        return (void*)instance;
    }

    internal static unsafe void* DeletingDestructor(eka.ajt* instance, uint flags)
    {
        Destruct(instance);
        if ((flags & 1) != 0)
        {
            @delete((void*)instance, 16);
        }
        return (void*)instance;
    }

    internal static unsafe void* DeletingDestructor(eka.ajv* instance, uint flags)
    {
        Destruct(instance);
        if ((flags & 1) != 0)
        {
            @delete((void*)instance, 16);
        }
        return (void*)instance;
    }

    internal static unsafe void* DeletingDestructor(eka.ajx* instance, uint flags)
    {
        Destruct(instance);
        if ((flags & 1) != 0)
        {
            @delete((void*)instance, 16);
        }
        return (void*)instance;
    }

    internal static unsafe void* DeletingDestructor(eka.ajz* instance, uint flags)
    {
        Destruct(instance);
        if ((flags & 1) != 0)
        {
            @delete((void*)instance, 16);
        }
        return (void*)instance;
    }

    internal static unsafe void* DeletingDestructor(eka.akb* instance, uint flags)
    {
        Destruct(instance);
        if ((flags & 1) != 0)
        {
            @delete((void*)instance, 16);
        }
        return (void*)instance;
    }

    internal static unsafe void* DeletingDestructor(eka.akd* instance, uint flags)
    {
        Destruct(instance);
        if ((flags & 1) != 0)
        {
            @delete((void*)instance, 16);
        }
        return (void*)instance;
    }

    internal static unsafe void* DeletingDestructor(eka.akf* instance, uint flags)
    {
        Destruct(instance);
        if ((flags & 1) != 0)
        {
            @delete((void*)instance, 16);
        }
        return (void*)instance;
    }

    internal static unsafe void* DeletingDestructor(eka.akh* instance, uint flags)
    {
        Destruct(instance);
        if ((flags & 1) != 0)
        {
            @delete((void*)instance, 16);
        }
        return (void*)instance;
    }

    internal static unsafe void* DeletingDestructor(eka.akj* instance, uint flags)
    {
        Destruct(instance);
        if ((flags & 1) != 0)
        {
            @delete((void*)instance, 16);
        }
        return (void*)instance;
    }

    internal static unsafe void* DeletingDestructor(eka.akl* instance, uint flags)
    {
        Destruct(instance);
        if ((flags & 1) != 0)
        {
            @delete((void*)instance, 16);
        }
        return (void*)instance;
    }

    internal static unsafe void* DeletingDestructor(eka.akp* instance, uint flags)
    {
        Destruct(instance);
        if ((flags & 1) != 0)
        {
            @delete((void*)instance, 16);
        }
        return (void*)instance;
    }

    internal static unsafe void* DeletingDestructor(eka.aks* instance, uint flags)
    {
        Destruct(instance);
        if ((flags & 1) != 0)
        {
            @delete((void*)instance, 16);
        }
        return (void*)instance;
    }

    internal static unsafe void* DeletingDestructor(eka.akv* instance, uint flags)
    {
        Destruct(instance);
        if ((flags & 1) != 0)
        {
            @delete((void*)instance, 16);
        }
        return (void*)instance;
    }

    internal static unsafe void* DeletingDestructor(eka.aky* instance, uint flags)
    {
        Destruct(instance);
        if ((flags & 1) != 0)
        {
            @delete((void*)instance, 16);
        }
        return (void*)instance;
    }

    internal static unsafe void* DeletingDestructor(eka.ala* instance, uint flags)
    {
        Destruct(instance);
        if ((flags & 1) != 0)
        {
            @delete((void*)instance, 16);
        }
        return (void*)instance;
    }

    internal static unsafe void* DeletingDestructor(eka.alc* instance, uint flags)
    {
        Destruct(instance);
        if ((flags & 1) != 0)
        {
            @delete((void*)instance, 16);
        }
        return (void*)instance;
    }

    internal static unsafe void* DeletingDestructor(eka.ale* instance, uint flags)
    {
        Destruct(instance);
        if ((flags & 1) != 0)
        {
            @delete((void*)instance, 16);
        }
        return (void*)instance;
    }

    internal static unsafe void* DeletingDestructor(eka.alg* instance, uint flags)
    {
        Destruct(instance);
        if ((flags & 1) != 0)
        {
            @delete((void*)instance, 16);
        }
        return (void*)instance;
    }

    internal static unsafe void* DeletingDestructor(eka.ali* instance, uint flags)
    {
        Destruct(instance);
        if ((flags & 1) != 0)
        {
            @delete((void*)instance, 16);
        }
        return (void*)instance;
    }

    internal static unsafe void* DeletingDestructor(eka.alk* instance, uint flags)
    {
        Destruct(instance);
        if ((flags & 1) != 0)
        {
            @delete((void*)instance, 16);
        }
        return (void*)instance;
    }

    internal static unsafe void* DeletingDestructor(eka.alm* instance, uint flags)
    {
        Destruct(instance);
        if ((flags & 1) != 0)
        {
            @delete((void*)instance, 16);
        }
        return (void*)instance;
    }

    internal static unsafe void* DeletingDestructor(eka.alo* instance, uint flags)
    {
        Destruct(instance);
        if ((flags & 1) != 0)
        {
            @delete((void*)instance, 16);
        }
        return (void*)instance;
    }

    internal static unsafe void* DeletingDestructor(eka.alq* instance, uint flags)
    {
        Destruct(instance);
        if ((flags & 1) != 0)
        {
            @delete((void*)instance, 16);
        }
        return (void*)instance;
    }

    internal static unsafe void* DeletingDestructor(eka.als* instance, uint flags)
    {
        Destruct(instance);
        if ((flags & 1) != 0)
        {
            @delete((void*)instance, 16);
        }
        return (void*)instance;
    }

    internal static unsafe void* DeletingDestructor(eka.alu* instance, uint flags)
    {
        Destruct(instance);
        if ((flags & 1) != 0)
        {
            @delete((void*)instance, 16);
        }
        return (void*)instance;
    }

    internal static unsafe void* DeletingDestructor(eka.alw* instance, uint flags)
    {
        Destruct(instance);
        if ((flags & 1) != 0)
        {
            @delete((void*)instance, 16);
        }
        return (void*)instance;
    }

    internal static unsafe void* DeletingDestructor(eka.aly* instance, uint flags)
    {
        Destruct(instance);
        if ((flags & 1) != 0)
        {
            @delete((void*)instance, 16);
        }
        return (void*)instance;
    }

    internal static unsafe void* DeletingDestructor(eka.ama* instance, uint flags)
    {
        Destruct(instance);
        if ((flags & 1) != 0)
        {
            @delete((void*)instance, 16);
        }
        return (void*)instance;
    }

    internal static unsafe void* DeletingDestructor(eka.amc* instance, uint flags)
    {
        Destruct(instance);
        if ((flags & 1) != 0)
        {
            @delete((void*)instance, 16);
        }
        return (void*)instance;
    }

    internal static unsafe void* DeletingDestructor(eka.ame* instance, uint flags)
    {
        Destruct(instance);
        if ((flags & 1) != 0)
        {
            @delete((void*)instance, 16);
        }
        return (void*)instance;
    }
}
