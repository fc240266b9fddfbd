/*
 * Bridges native event and request callbacks to managed listener objects that are held through
 * GCHandles. Each native stub struct carries an m_object field that stores a GCHandle as a
 * pointer-sized value. The void methods that take a stub and an object store that object as the
 * handle's Target. The int-returning methods read the Target back, cast it to the expected
 * interface and pass the native arguments to it, converted where needed. They turn the handler's
 * bool into a status: 0 for true, 1 for false or for no bound listener, and a negative fallback
 * code after a caught exception.
 */
using System;

using NorveVia.Platform.NativeInterop.Diag;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Al;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.Sso;
using NorveVia.Platform.NativeInterop.Eka.IO;
using NorveVia.Platform.NativeInterop.Eka.Garratra;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.NativeInterop.Eka.Remediation;
using NorveVia.Platform.NativeInterop.Eka.Security;
using NorveVia.Platform.NativeInterop.Eka.Security.NCry;
using NorveVia.Platform.NativeInterop.Eka.Security.NCrypt;
using NorveVia.Platform.NativeInterop.Eka.Security.WinCrypt;
using System.Runtime.InteropServices;
using NorveVia.UI.Clr;

internal unsafe partial class Module1
{
    /// <summary>
    /// Called with the stub and the changed fact. The value returned by hse(changedFact) is what
    /// OnAcceptanceFactChanged receives. The other int-returning methods below follow this same
    /// layout.
    /// </summary>
    internal static int gum(AggregatedAgreementsEventsStub* a, licensing.agreements.AcceptanceFact* changedFact)
    {
        {
            // m_object is wrapped in an IntPtr so the explicit GCHandle conversion can rebuild the
            // handle. A zero value makes that conversion throw InvalidOperationException, and that
            // exception is not routed to the exception policy because it happens outside the try.
            var objPtr = new IntPtr(a->m_object);
            var gcHandle = (GCHandle)objPtr;
            // A null Target casts to null and is caught by the check below. The ! only silences
            // the nullable warning and does nothing at run time. A Target of an unrelated type
            // throws InvalidCastException here, before the try.
            var dotnetObject = (IAggregatedAgreementsEvents)gcHandle.Target!;
            if (dotnetObject == null)
            {
                // Returning 1 for "no listener bound" uses the same code as a handler that returns
                // false, so the native caller cannot tell the two apart.
                return 1;
            }
            try
            {
                // Handler true gives 0 and false gives 1. Going through RtlSuccessCode and back to
                // int keeps the number unchanged, so true ends as 0 and false as 1.
                var result = (eka.result_code.RtlSuccessCode)(dotnetObject.OnAcceptanceFactChanged(hse(changedFact)) ? 0 : 1);
                return (int)result;
            }
            catch (Exception ex)
            {
                // Control continues to the fallback return below only if the policy returns
                // instead of rethrowing.
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
        }
        // This line is reached only after a caught exception. unchecked is needed because
        // 0x80000072 is above int.MaxValue, so its bits are reinterpreted as the negative int
        // -2147483534. That keeps it apart from the 0 and 1 results.
        return unchecked((int)0x80000072);
    }
    /// <summary>
    /// Success half of the token-provider pair; guq handles the error half on the same stub type.
    /// The response is passed through hsh inside the try, so an exception thrown there reaches the
    /// exception policy.
    /// </summary>
    internal static int gup(UisTokenProviderCallbackStub* a, bl.sso.UisIssueResponse* response)
    {
        {
            var objPtr = new IntPtr(a->m_object);
            var gcHandle = (GCHandle)objPtr;
            var dotnetObject = (IUisTokenProviderCallback)gcHandle.Target!;
            if (dotnetObject == null)
            {
                return 1;
            }
            try
            {
                var result = (eka.result_code.RtlSuccessCode)(dotnetObject.OnUisTokenProviderSuccess(hsh(response)) ? 0 : 1);
                return (int)result;
            }
            catch (Exception ex)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
        }
        return unchecked((int)0x80000072);
    }
    /// <summary>
    /// Error counterpart of gup. It uses the same stub layout, converts through hsi and calls
    /// OnUisTokenProviderError instead.
    /// </summary>
    internal static int guq(UisTokenProviderCallbackStub* a, bl.sso.UisIssueResponseError* response)
    {
        {
            var objPtr = new IntPtr(a->m_object);
            var gcHandle = (GCHandle)objPtr;
            var dotnetObject = (IUisTokenProviderCallback)gcHandle.Target!;
            if (dotnetObject == null)
            {
                return 1;
            }
            try
            {
                var result = (eka.result_code.RtlSuccessCode)(dotnetObject.OnUisTokenProviderError(hsi(response)) ? 0 : 1);
                return (int)result;
            }
            catch (Exception ex)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
        }
        return unchecked((int)0x80000072);
    }
    /// <summary>
    /// Binds a listener to the stub. The GCHandle is a struct copy, but setting Target writes to
    /// the runtime's handle table, so nothing needs to be stored back into m_object. The handle
    /// must already be allocated; otherwise the Target setter throws.
    /// </summary>
    internal static void gut(UiStatUpdatableConfigEventsStub* a, IUiStatUpdatableConfigEvents @object)
    {
        var objPtr = new IntPtr(a->m_object);
        var gcHandle = (GCHandle)objPtr;
        // Assigning null here is allowed and makes guu return 1 without calling anything.
        gcHandle.Target = @object;
    }
    /// <summary>
    /// Takes no argument beyond the stub, so the code depends only on what OnConfigUpdated returns,
    /// once gut or earlier setup has put a listener in the handle.
    /// </summary>
    internal static int guu(UiStatUpdatableConfigEventsStub* a)
    {
        {
            var objPtr = new IntPtr(a->m_object);
            var gcHandle = (GCHandle)objPtr;
            var dotnetObject = (IUiStatUpdatableConfigEvents)gcHandle.Target!;
            if (dotnetObject == null)
            {
                return 1;
            }
            try
            {
                var result = (eka.result_code.RtlSuccessCode)(dotnetObject.OnConfigUpdated() ? 0 : 1);
                return (int)result;
            }
            catch (Exception ex)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
        }
        return unchecked((int)0x80000072);
    }
    /// <summary>
    /// Setter for the license-events stub. guy reaches a listener only once a non-null Target of
    /// type IKisLicenseEvents is in this handle.
    /// </summary>
    internal static void gux(KisLicenseEventsStub* a, IKisLicenseEvents @object)
    {
        var objPtr = new IntPtr(a->m_object);
        var gcHandle = (GCHandle)objPtr;
        gcHandle.Target = @object;
    }
    /// <summary>
    /// Parameterless dispatch to OnKisLicenseChanged, with the same 0, 1 and fallback codes as the
    /// other callbacks.
    /// </summary>
    internal static int guy(KisLicenseEventsStub* a)
    {
        {
            var objPtr = new IntPtr(a->m_object);
            var gcHandle = (GCHandle)objPtr;
            var dotnetObject = (IKisLicenseEvents)gcHandle.Target!;
            if (dotnetObject == null)
            {
                return 1;
            }
            try
            {
                var result = (eka.result_code.RtlSuccessCode)(dotnetObject.OnKisLicenseChanged() ? 0 : 1);
                return (int)result;
            }
            catch (Exception ex)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
        }
        return unchecked((int)0x80000072);
    }
    /// <summary>
    /// Setter for the anti-tracking stub. The fully qualified types name the same interface that
    /// gvc casts the Target back to.
    /// </summary>
    internal static void gvb(NorveVia.Platform.NativeInterop.Eka.Garratra.InterproductFacade.KisAntiTrackingStateEventsStub* a, NorveVia.Platform.NativeInterop.Eka.Garratra.InterproductFacade.IKisAntiTrackingStateEvents @object)
    {
        var objPtr = new IntPtr(a->m_object);
        var gcHandle = (GCHandle)objPtr;
        gcHandle.Target = @object;
    }
    /// <summary>
    /// param_0 is marshalled as a single byte by MarshalAs U1, and any nonzero byte arrives as
    /// true. It is passed to OnStateChanged as is, without a helper conversion.
    /// </summary>
    internal static int gvc(NorveVia.Platform.NativeInterop.Eka.Garratra.InterproductFacade.KisAntiTrackingStateEventsStub* a, [MarshalAs(UnmanagedType.U1)] bool param_0)
    {
        {
            var objPtr = new IntPtr(a->m_object);
            var gcHandle = (GCHandle)objPtr;
            var dotnetObject = (NorveVia.Platform.NativeInterop.Eka.Garratra.InterproductFacade.IKisAntiTrackingStateEvents)gcHandle.Target!;
            if (dotnetObject == null)
            {
                return 1;
            }
            try
            {
                var result = (eka.result_code.RtlSuccessCode)(dotnetObject.OnStateChanged(param_0) ? 0 : 1);
                return (int)result;
            }
            catch (Exception ex)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
        }
        return unchecked((int)0x80000072);
    }
    /// <summary>
    /// Setter for the anti-banner stub. Its counterpart gvg calls the parameterless OnStateChanged
    /// overload of that interface.
    /// </summary>
    internal static void gvf(NorveVia.Platform.NativeInterop.Eka.Garratra.InterproductFacade.KisAntiBannerStateEventsStub* a, NorveVia.Platform.NativeInterop.Eka.Garratra.InterproductFacade.IKisAntiBannerStateEvents @object)
    {
        var objPtr = new IntPtr(a->m_object);
        var gcHandle = (GCHandle)objPtr;
        gcHandle.Target = @object;
    }
    /// <summary>
    /// Native passes no state value here, so the listener gets only the notification itself.
    /// </summary>
    internal static int gvg(NorveVia.Platform.NativeInterop.Eka.Garratra.InterproductFacade.KisAntiBannerStateEventsStub* a)
    {
        {
            var objPtr = new IntPtr(a->m_object);
            var gcHandle = (GCHandle)objPtr;
            var dotnetObject = (NorveVia.Platform.NativeInterop.Eka.Garratra.InterproductFacade.IKisAntiBannerStateEvents)gcHandle.Target!;
            if (dotnetObject == null)
            {
                return 1;
            }
            try
            {
                var result = (eka.result_code.RtlSuccessCode)(dotnetObject.OnStateChanged() ? 0 : 1);
                return (int)result;
            }
            catch (Exception ex)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
        }
        return unchecked((int)0x80000072);
    }
    /// <summary>
    /// Setter for the facade-connection stub, read back by gvl.
    /// </summary>
    internal static void gvj(KisFacadeConnectionEventsStub* a, IKisFacadeConnectionEvents @object)
    {
        var objPtr = new IntPtr(a->m_object);
        var gcHandle = (GCHandle)objPtr;
        gcHandle.Target = @object;
    }
    /// <summary>
    /// Reports facade disconnection to the listener. A false return from OnFacadeDisconnected
    /// becomes 1 like any other handler.
    /// </summary>
    internal static int gvl(KisFacadeConnectionEventsStub* a)
    {
        {
            var objPtr = new IntPtr(a->m_object);
            var gcHandle = (GCHandle)objPtr;
            var dotnetObject = (IKisFacadeConnectionEvents)gcHandle.Target!;
            if (dotnetObject == null)
            {
                return 1;
            }
            try
            {
                var result = (eka.result_code.RtlSuccessCode)(dotnetObject.OnFacadeDisconnected() ? 0 : 1);
                return (int)result;
            }
            catch (Exception ex)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
        }
        return unchecked((int)0x80000072);
    }
    /// <summary>
    /// Delivers the provider list to the bound ISsoRequestResult. It differs from most callbacks
    /// here in where the argument conversion happens.
    /// </summary>
    internal static int gvo(SsoRequestResultStub* a, eka.types.sn* ssoProviders)
    {
        {
            var objPtr = new IntPtr(a->m_object);
            var gcHandle = (GCHandle)objPtr;
            var dotnetObject = (ISsoRequestResult)gcHandle.Target!;
            if (dotnetObject == null)
            {
                return 1;
            }
            // idn runs before the try, so an exception thrown by the conversion leaves this method
            // directly. It is not passed to the exception policy and does not produce the fallback
            // code.
            var providerOptions = idn(ssoProviders);
            try
            {
                var result = (eka.result_code.RtlSuccessCode)(dotnetObject.OnResult(providerOptions) ? 0 : 1);
                return (int)result;
            }
            catch (Exception ex)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
        }
        return unchecked((int)0x80000072);
    }
    /// <summary>
    /// Completion callback for a regional-settings request. The settings pointer goes through hss
    /// inside the try before OnComplete sees it.
    /// </summary>
    internal static int gvr(VpnProviderRegionalSettingsRequestCallbackStub* a, garratra.VpnProviderRegionalSettings* settings)
    {
        {
            var objPtr = new IntPtr(a->m_object);
            var gcHandle = (GCHandle)objPtr;
            var dotnetObject = (IVpnProviderRegionalSettingsRequestCallback)gcHandle.Target!;
            if (dotnetObject == null)
            {
                return 1;
            }
            try
            {
                var result = (eka.result_code.RtlSuccessCode)(dotnetObject.OnComplete(hss(settings)) ? 0 : 1);
                return (int)result;
            }
            catch (Exception ex)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
        }
        return unchecked((int)0x80000072);
    }
    /// <summary>
    /// Completion callback for a mode request. It uses the same hsv conversion as gvy, so both
    /// paths hand the listener a value built the same way from a VpnProviderMode pointer.
    /// </summary>
    internal static int gvu(VpnProviderModeRequestCallbackStub* a, garratra.VpnProviderMode* mode)
    {
        {
            var objPtr = new IntPtr(a->m_object);
            var gcHandle = (GCHandle)objPtr;
            var dotnetObject = (IVpnProviderModeRequestCallback)gcHandle.Target!;
            if (dotnetObject == null)
            {
                return 1;
            }
            try
            {
                var result = (eka.result_code.RtlSuccessCode)(dotnetObject.OnComplete(hsv(mode)) ? 0 : 1);
                return (int)result;
            }
            catch (Exception ex)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
        }
        return unchecked((int)0x80000072);
    }
    /// <summary>
    /// Setter for the mode-events stub. Unlike the request callbacks above, this stub's listener is
    /// attached through this method.
    /// </summary>
    internal static void gvx(VpnProviderModeEventsStub* a, IVpnProviderModeEvents @object)
    {
        var objPtr = new IntPtr(a->m_object);
        var gcHandle = (GCHandle)objPtr;
        gcHandle.Target = @object;
    }
    /// <summary>
    /// Mode-change notification. The casts, null check and status mapping match gvu; only the
    /// interface and the method name differ.
    /// </summary>
    internal static int gvy(VpnProviderModeEventsStub* a, garratra.VpnProviderMode* mode)
    {
        {
            var objPtr = new IntPtr(a->m_object);
            var gcHandle = (GCHandle)objPtr;
            var dotnetObject = (IVpnProviderModeEvents)gcHandle.Target!;
            if (dotnetObject == null)
            {
                return 1;
            }
            try
            {
                var result = (eka.result_code.RtlSuccessCode)(dotnetObject.OnVpnProviderModeChanged(hsv(mode)) ? 0 : 1);
                return (int)result;
            }
            catch (Exception ex)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
        }
        return unchecked((int)0x80000072);
    }
    /// <summary>
    /// License request completion. The native license info is turned into the handler's argument by
    /// mgb inside the try.
    /// </summary>
    internal static int gwb(LicenseRequestCallbackStub* a, vpn_client.licenseV2.LicenseInfo* license)
    {
        {
            var objPtr = new IntPtr(a->m_object);
            var gcHandle = (GCHandle)objPtr;
            var dotnetObject = (ILicenseRequestCallback)gcHandle.Target!;
            if (dotnetObject == null)
            {
                return 1;
            }
            try
            {
                var result = (eka.result_code.RtlSuccessCode)(dotnetObject.OnComplete(mgb(license)) ? 0 : 1);
                return (int)result;
            }
            catch (Exception ex)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
        }
        return unchecked((int)0x80000072);
    }
    /// <summary>
    /// Stores an IVpnStatementProviderEvents listener in the stub's handle, replacing whatever
    /// Target it held before.
    /// </summary>
    internal static void gwe(VpnStatementProviderEventsStub* a, IVpnStatementProviderEvents @object)
    {
        var objPtr = new IntPtr(a->m_object);
        var gcHandle = (GCHandle)objPtr;
        gcHandle.Target = @object;
    }
    /// <summary>
    /// Setter for the Wi-Fi protection stub, read back by gwj.
    /// </summary>
    internal static void gwi(WiFiProtectionStateEventsStub* a, IWiFiProtectionStateEvents @object)
    {
        var objPtr = new IntPtr(a->m_object);
        var gcHandle = (GCHandle)objPtr;
        gcHandle.Target = @object;
    }
    /// <summary>
    /// The state pointer is converted through htb inside the try, so a failing conversion yields
    /// the fallback code instead of escaping.
    /// </summary>
    internal static int gwj(WiFiProtectionStateEventsStub* a, bl.WiFiProtectionState* state)
    {
        {
            var objPtr = new IntPtr(a->m_object);
            var gcHandle = (GCHandle)objPtr;
            var dotnetObject = (IWiFiProtectionStateEvents)gcHandle.Target!;
            if (dotnetObject == null)
            {
                return 1;
            }
            try
            {
                var result = (eka.result_code.RtlSuccessCode)(dotnetObject.OnStateChanged(htb(state)) ? 0 : 1);
                return (int)result;
            }
            catch (Exception ex)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
        }
        return unchecked((int)0x80000072);
    }
    /// <summary>
    /// Success half of the offer request pair. The offer batch is converted by htc before OnSuccess
    /// is called.
    /// </summary>
    internal static int gwm(NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2.OfferRequestCallbackStub* a, bl.acquisition_offer.v2.OfferBatch* offerBatch)
    {
        {
            var objPtr = new IntPtr(a->m_object);
            var gcHandle = (GCHandle)objPtr;
            var dotnetObject = (NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2.IOfferRequestCallback)gcHandle.Target!;
            if (dotnetObject == null)
            {
                return 1;
            }
            try
            {
                var result = (eka.result_code.RtlSuccessCode)(dotnetObject.OnSuccess(htc(offerBatch)) ? 0 : 1);
                return (int)result;
            }
            catch (Exception ex)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
        }
        return unchecked((int)0x80000072);
    }
    /// <summary>
    /// Error half of the offer request pair. resultCode is forwarded as a raw int, and its value
    /// does not affect the returned code; only OnError's bool does. For example, OnError returning
    /// true gives 0 whatever resultCode was.
    /// </summary>
    internal static int gwn(NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2.OfferRequestCallbackStub* a, int resultCode)
    {
        {
            var objPtr = new IntPtr(a->m_object);
            var gcHandle = (GCHandle)objPtr;
            var dotnetObject = (NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2.IOfferRequestCallback)gcHandle.Target!;
            if (dotnetObject == null)
            {
                return 1;
            }
            try
            {
                var result = (eka.result_code.RtlSuccessCode)(dotnetObject.OnError(resultCode) ? 0 : 1);
                return (int)result;
            }
            catch (Exception ex)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
        }
        return unchecked((int)0x80000072);
    }
    /// <summary>
    /// Catalog request success. htg converts the catalog pointer inside the try, and the status is
    /// derived from OnSuccess.
    /// </summary>
    internal static int gwq(NorveVia.Platform.NativeInterop.Eka.Garratra.AcquisitionOffer.V2.ProductCat.CatalogRequestCallbackStub* a, garratra.acquisition_offer.v2.product_cat.ProductCatalog* catalog)
    {
        {
            var objPtr = new IntPtr(a->m_object);
            var gcHandle = (GCHandle)objPtr;
            var dotnetObject = (NorveVia.Platform.NativeInterop.Eka.Garratra.AcquisitionOffer.V2.ProductCat.ICatalogRequestCallback)gcHandle.Target!;
            if (dotnetObject == null)
            {
                return 1;
            }
            try
            {
                var result = (eka.result_code.RtlSuccessCode)(dotnetObject.OnSuccess(htg(catalog)) ? 0 : 1);
                return (int)result;
            }
            catch (Exception ex)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
        }
        return unchecked((int)0x80000072);
    }
    /// <summary>
    /// Catalog request error. Like gwn, it forwards the native resultCode unchanged and maps only
    /// the handler's bool to 0 or 1.
    /// </summary>
    internal static int gwr(NorveVia.Platform.NativeInterop.Eka.Garratra.AcquisitionOffer.V2.ProductCat.CatalogRequestCallbackStub* a, int resultCode)
    {
        {
            var objPtr = new IntPtr(a->m_object);
            var gcHandle = (GCHandle)objPtr;
            var dotnetObject = (NorveVia.Platform.NativeInterop.Eka.Garratra.AcquisitionOffer.V2.ProductCat.ICatalogRequestCallback)gcHandle.Target!;
            if (dotnetObject == null)
            {
                return 1;
            }
            try
            {
                var result = (eka.result_code.RtlSuccessCode)(dotnetObject.OnError(resultCode) ? 0 : 1);
                return (int)result;
            }
            catch (Exception ex)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
        }
        return unchecked((int)0x80000072);
    }
    /// <summary>
    /// Setter for the protocol-availability stub, read back by gwv.
    /// </summary>
    internal static void gwu(VpnProtocolAvailabilityEventsStub* a, IVpnProtocolAvailabilityEvents @object)
    {
        var objPtr = new IntPtr(a->m_object);
        var gcHandle = (GCHandle)objPtr;
        gcHandle.Target = @object;
    }
    /// <summary>
    /// Delivers the available-protocol list to the bound IVpnProtocolAvailabilityEvents. It shares
    /// gvo's ordering of conversion and try.
    /// </summary>
    internal static int gwv(VpnProtocolAvailabilityEventsStub* a, eka.types.so* protocols)
    {
        {
            var objPtr = new IntPtr(a->m_object);
            var gcHandle = (GCHandle)objPtr;
            var dotnetObject = (IVpnProtocolAvailabilityEvents)gcHandle.Target!;
            if (dotnetObject == null)
            {
                return 1;
            }
            // ido is called outside the try, so an exception from converting the protocol list
            // propagates to the native caller instead of reaching the exception policy.
            var protocolList = ido(protocols);
            try
            {
                var result = (eka.result_code.RtlSuccessCode)(dotnetObject.OnAvailableVpnProtocolsChanged(protocolList) ? 0 : 1);
                return (int)result;
            }
            catch (Exception ex)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
        }
        return unchecked((int)0x80000072);
    }
}
