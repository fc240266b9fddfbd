/*
 * Connects native event and callback slots to managed handler objects by storing a GCHandle in
 * each slot's pv pointer field. For the request-callback and view-state slots, the order of calls
 * is: Alloc creates a handle with a null target and writes it into pv; Add points that handle at
 * the managed object; Get returns the object, as often as needed; Remove frees the handle and
 * nulls pv once. The event slots here offer only Get and Remove, so pv must already hold a live
 * handle when they run. OnSettingsChanged routes a native call to a managed handler found through
 * such a slot and turns its bool result, or a thrown exception, into an int code. The AsNative
 * helpers reinterpret an EkaStruct wrapper's NativeValue as a typed native struct pointer.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.AppCore.Facade;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2;
using NorveVia.Platform.NativeInterop.Eka.Bl.Sso;
using NorveVia.Platform.NativeInterop.Eka.Bl.Wireless;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.Ksde.AcquisitionOffer.V2.ProductCat;
using NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Clr;
using IWiFiProtectionStateEvents = NorveVia.Platform.NativeInterop.Eka.Bl.IWiFiProtectionStateEvents;
using IFeatureFlagsEvents = NorveVia.Platform.NativeInterop.Eka.Bl.IFeatureFlagsEvents;

namespace NorveVia.Platform.NativeInterop.Eka
{
    static partial class DelegatesWrapper
    {
        #region IServiceSettingsEvents

        /// <summary>
        /// Allocates nothing: it reuses the handle already stored in the stub's Instance slot, so
        /// that slot must hold a live handle or FromIntPtr throws InvalidOperationException.
        /// Assigning Target replaces any handler set before, and Get(&amp;p-&gt;Instance) in
        /// OnSettingsChanged then returns h.
        /// </summary>
        unsafe internal static void Add(ServiceSettingsEventsStub* p, IServiceSettingsEvents h)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->Instance.pv);
            handle.Target = h;
        }

        /// <summary>
        /// Looks up the managed handler through the stub's Instance slot and returns one of three
        /// int results. It returns the true code when the handler returns true, the false code when
        /// it returns false or no handler is set, and a fixed error code when the handler throws.
        /// </summary>
        unsafe internal static int OnSettingsChanged(ServiceSettingsEventsStub* p, eka.types.native_string* serviceName, eka.native_descriptor* settings)
        {
            IServiceSettingsEvents handler = Get(&p->Instance);
            // A slot whose handle target is null, such as a handle created with no target, is
            // reported as false rather than as an error.
            if (handler == null)
            {
                return (int)eka.result_code.RtlSuccessCode.rtl_success_code_false_ui;
            }
            // The conversion runs outside the try block, so an exception from ToEkaStruct does not
            // reach the exception policy and propagates to the native-facing caller. The service
            // name is converted inside the try by FromNative, so its failures are caught.
            EkaStruct ekaStruct = ToEkaStruct(settings);
            try
            {
                // For example, a handler returning false yields rtl_success_code_false_ui, the
                // same value as the no-handler case above, so the result alone cannot tell those
                // two apart.
                return handler.OnSettingsChanged(FromNative(serviceName), ekaStruct) ?
                    (int)eka.result_code.RtlSuccessCode.rtl_success_code_true_ui : (int)eka.result_code.RtlSuccessCode.rtl_success_code_false_ui;
            }
            catch(Exception ex)
            {
                // Handler exceptions are caught here and passed to the shared policy; if that call
                // returns, control falls through to the error return below.
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
            // unchecked is needed because the literal is larger than int.MaxValue; the cast keeps
            // the bit pattern and gives a negative int.
            return unchecked((int)0x80000072);
        }

        /// <summary>
        /// Turns the raw pv value back into its GCHandle and casts the target. A null target
        /// returns null, and a target of another type throws InvalidCastException. A null pv makes
        /// FromIntPtr throw InvalidOperationException.
        /// </summary>
        unsafe internal static IServiceSettingsEvents Get(ServiceSettingsEventsRef* p)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            return (IServiceSettingsEvents)handle.Target;
        }
        /// <summary>
        /// Call once per handle: Free lets the target be collected, and the slot is unusable
        /// afterwards until a new handle is stored in pv.
        /// </summary>
        unsafe internal static void Remove(ServiceSettingsEventsRef* p)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            handle.Free();
            // Nulling pv makes a repeated Remove, Get or Add on this slot fail in FromIntPtr
            // instead of reusing the freed handle value.
            p->pv = null;
        }
        #endregion

        #region IVpnProtocolAvailabilityEvents

        /// <summary>
        /// The compiler picks this Get purely from the Ref pointer type, so passing the wrong kind
        /// of slot is a compile error rather than a bad cast at run time.
        /// </summary>
        unsafe internal static IVpnProtocolAvailabilityEvents Get(VpnProtocolAvailabilityEventsRef* p)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            return (IVpnProtocolAvailabilityEvents)handle.Target;
        }

        /// <summary>
        /// After this call, Get on the same Ref throws until a new handle is written into pv.
        /// </summary>
        unsafe internal static void Remove(VpnProtocolAvailabilityEventsRef* p)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            handle.Free();
            p->pv = null;
        }


        #endregion

        #region ICatalogRequestCallback

        /// <summary>
        /// Under the code access security transparency model, SecuritySafeCritical lets transparent
        /// callers use this lookup, while Add and Remove below are SecurityCritical and callable
        /// only from critical code.
        /// </summary>
        [SecuritySafeCritical]
        unsafe internal static ICatalogRequestCallback Get(CatalogRequestCallbackRef* p)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            return (ICatalogRequestCallback)handle.Target;
        }

        /// <summary>
        /// Binds t to the handle that Alloc created and returns the same pointer, so the two can be
        /// chained as Add(Alloc(p), callback). Calling it again replaces the callback without
        /// allocating a new handle.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        unsafe internal static CatalogRequestCallbackRef* Add(CatalogRequestCallbackRef* p, ICatalogRequestCallback t)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            handle.Target = t;
            return p;
        }

        /// <summary>
        /// Frees the handle from Alloc; once Free returns, this slot no longer keeps the callback
        /// object reachable.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        unsafe internal static void Remove(CatalogRequestCallbackRef* p)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            handle.Free();
            p->pv = null;
        }

        /// <summary>
        /// Creates a handle with a null target and writes its value into pv; Get returns null until
        /// Add sets a target. It expects an empty slot, because pv is overwritten without looking
        /// at what it held.
        /// </summary>
        [SecuritySafeCritical]
        [DebuggerStepThrough]
        unsafe internal static CatalogRequestCallbackRef* Alloc(CatalogRequestCallbackRef* p)
        {
            // GCHandle.Alloc(object) creates a Normal handle, which keeps whatever target Add
            // later assigns reachable until Remove calls Free.
            GCHandle handle = GCHandle.Alloc((object)null);
            // The explicit GCHandle-to-IntPtr conversion gives the value that GCHandle.FromIntPtr
            // turns back into this handle, which is how Get, Add and Remove find it again.
            IntPtr ptr = (IntPtr)handle;
            // pv is a void* field, so the handle value is kept as an opaque pointer that only
            // these methods interpret.
            p->pv = ptr.ToPointer();
            return p;
        }

        #endregion

        #region IOfferRequestCallback

        /// <summary>
        /// Same contract as the other callback slots: it returns null between Alloc and Add, and
        /// throws InvalidOperationException after Remove.
        /// </summary>
        [SecuritySafeCritical]
        unsafe internal static IOfferRequestCallback Get(OfferRequestCallbackRef* p)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            return (IOfferRequestCallback)handle.Target;
        }

        [DebuggerStepThrough]
        [SecurityCritical]
        unsafe internal static OfferRequestCallbackRef* Add(OfferRequestCallbackRef* p, IOfferRequestCallback t)
        {
            // If pv was never set by Alloc, or was cleared by Remove, FromIntPtr throws before
            // Target is touched.
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            handle.Target = t;
            return p;
        }

        [SecurityCritical]
        [DebuggerStepThrough]
        unsafe internal static void Remove(OfferRequestCallbackRef* p)
        {
            // Frees the handle even if no callback was ever added; the slot needs a new Alloc
            // before Add or Get work again.
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            handle.Free();
            p->pv = null;
        }

        [SecuritySafeCritical]
        [DebuggerStepThrough]
        unsafe internal static OfferRequestCallbackRef* Alloc(OfferRequestCallbackRef* p)
        {
            // Each call makes a fresh handle, and a later Remove frees only the handle written
            // here.
            GCHandle handle = GCHandle.Alloc((object)null);
            IntPtr ptr = (IntPtr)handle;
            p->pv = ptr.ToPointer();
            return p;
        }

        #endregion

        #region IWiFiProtectionStateEvents

        /// <summary>
        /// Lookup for an event slot: the explicit cast throws InvalidCastException if the target is
        /// some other object, and a null target comes back as null.
        /// </summary>
        unsafe internal static IWiFiProtectionStateEvents Get(WiFiProtectionStateEventsRef* p)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            return (IWiFiProtectionStateEvents)handle.Target;
        }

        /// <summary>
        /// Frees the event handle and clears pv; a second call on the same slot throws in
        /// FromIntPtr.
        /// </summary>
        unsafe internal static void Remove(WiFiProtectionStateEventsRef* p)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            handle.Free();
            p->pv = null;
        }

        /// <summary>
        /// Reinterprets the wrapper's NativeValue as a WiFiProtectionState pointer without copying
        /// anything. The cast does not check the struct type, so the EkaStruct must really wrap
        /// that native struct. Only the wrapper itself is checked for null, not its NativeValue.
        /// </summary>
        unsafe internal static bl.WiFiProtectionState* AsNativeWiFiProtectionState(EkaStruct value)
        {
            if (value == null) { throw new ArgumentException("failed: value != nullptr"); }
            return (bl.WiFiProtectionState*)value.NativeValue;
        }

        #endregion

        #region IVpnStatementProviderEvents

        unsafe internal static IVpnStatementProviderEvents Get(VpnStatementProviderEventsRef* p)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            return (IVpnStatementProviderEvents)handle.Target;
        }

        unsafe internal static void Remove(VpnStatementProviderEventsRef* p)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            handle.Free();
            p->pv = null;
        }

        /// <summary>
        /// Same unchecked reinterpretation as the other AsNative helpers, here for AgreementInfo;
        /// the returned pointer refers to the wrapper's native memory, not to a copy.
        /// </summary>
        unsafe internal static product_platform.AgreementInfo* AsNativeAgreementInfo(EkaStruct value)
        {
            if (value == null) { throw new ArgumentException("failed: value != nullptr"); }
            return (product_platform.AgreementInfo*)value.NativeValue;
        }

        #endregion

        #region ILicenseRequestCallback

        [SecuritySafeCritical]
        unsafe internal static ILicenseRequestCallback Get(LicenseRequestCallbackRef* p)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            return (ILicenseRequestCallback)handle.Target;
        }

        /// <summary>
        /// Order for this slot: Alloc(p), then Add(p, callback), then Get(p) as often as needed,
        /// then Remove(p) exactly once.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        unsafe internal static LicenseRequestCallbackRef* Add(LicenseRequestCallbackRef* p, ILicenseRequestCallback t)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            handle.Target = t;
            return p;
        }

        /// <summary>
        /// After this, the callback is no longer reachable through the slot, and later Get calls
        /// throw instead of returning it.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        unsafe internal static void Remove(LicenseRequestCallbackRef* p)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            handle.Free();
            p->pv = null;
        }

        /// <summary>
        /// Returns p, so the result can be passed straight to Add.
        /// </summary>
        [DebuggerStepThrough]
        [SecuritySafeCritical]
        unsafe internal static LicenseRequestCallbackRef* Alloc(LicenseRequestCallbackRef* p)
        {
            GCHandle handle = GCHandle.Alloc((object)null);
            IntPtr ptr = (IntPtr)handle;
            p->pv = ptr.ToPointer();
            return p;
        }

        #endregion

        #region IVpnProviderModeEvents

        /// <summary>
        /// Event-slot lookup; the handle in pv must still be live.
        /// </summary>
        unsafe internal static IVpnProviderModeEvents Get(VpnProviderModeEventsRef* p)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            return (IVpnProviderModeEvents)handle.Target;
        }

        /// <summary>
        /// Clears pv after Free so the freed handle value cannot be looked up again.
        /// </summary>
        unsafe internal static void Remove(VpnProviderModeEventsRef* p)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            handle.Free();
            p->pv = null;
        }

        #endregion

        #region IVpnProviderModeRequestCallback

        /// <summary>
        /// Returns null if no callback has been added since Alloc.
        /// </summary>
        [SecuritySafeCritical]
        unsafe internal static IVpnProviderModeRequestCallback Get(VpnProviderModeRequestCallbackRef* p)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            return (IVpnProviderModeRequestCallback)handle.Target;
        }

        /// <summary>
        /// Add only sets Target, so pv must already hold a live handle from Alloc.
        /// </summary>
        [DebuggerStepThrough]
        [SecurityCritical]
        unsafe internal static VpnProviderModeRequestCallbackRef* Add(VpnProviderModeRequestCallbackRef* p, IVpnProviderModeRequestCallback t)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            handle.Target = t;
            return p;
        }

        [DebuggerStepThrough]
        [SecurityCritical]
        unsafe internal static void Remove(VpnProviderModeRequestCallbackRef* p)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            handle.Free();
            p->pv = null;
        }

        /// <summary>
        /// Overwrites pv unconditionally; call it only on a slot that is empty or has been through
        /// Remove.
        /// </summary>
        [SecuritySafeCritical]
        [DebuggerStepThrough]
        unsafe internal static VpnProviderModeRequestCallbackRef* Alloc(VpnProviderModeRequestCallbackRef* p)
        {
            GCHandle handle = GCHandle.Alloc((object)null);
            IntPtr ptr = (IntPtr)handle;
            p->pv = ptr.ToPointer();
            return p;
        }

        #endregion

        #region IVpnProviderRegionalSettingsRequestCallback

        /// <summary>
        /// Typed lookup for the regional-settings callback; a target of another type throws
        /// InvalidCastException.
        /// </summary>
        [SecuritySafeCritical]
        unsafe internal static IVpnProviderRegionalSettingsRequestCallback Get(VpnProviderRegionalSettingsRequestCallbackRef* p)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            return (IVpnProviderRegionalSettingsRequestCallback)handle.Target;
        }

        /// <summary>
        /// Setting Target on an existing handle swaps the callback in place; the pv value seen by
        /// native code does not change.
        /// </summary>
        [DebuggerStepThrough]
        [SecurityCritical]
        unsafe internal static VpnProviderRegionalSettingsRequestCallbackRef* Add(VpnProviderRegionalSettingsRequestCallbackRef* p, IVpnProviderRegionalSettingsRequestCallback t)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            handle.Target = t;
            return p;
        }

        [SecurityCritical]
        [DebuggerStepThrough]
        unsafe internal static void Remove(VpnProviderRegionalSettingsRequestCallbackRef* p)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            handle.Free();
            p->pv = null;
        }

        /// <summary>
        /// Creates a Normal handle with no target and stores it in pv, ready for Add.
        /// </summary>
        [DebuggerStepThrough]
        [SecuritySafeCritical]
        unsafe internal static VpnProviderRegionalSettingsRequestCallbackRef* Alloc(VpnProviderRegionalSettingsRequestCallbackRef* p)
        {
            GCHandle handle = GCHandle.Alloc((object)null);
            IntPtr ptr = (IntPtr)handle;
            p->pv = ptr.ToPointer();
            return p;
        }

        #endregion

        #region ISsoRequestResult

        /// <summary>
        /// Returns the SSO result object bound by Add, or null if Add has not run since Alloc.
        /// </summary>
        [SecuritySafeCritical]
        unsafe internal static ISsoRequestResult Get(SsoRequestResultRef* p)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            return (ISsoRequestResult)handle.Target;
        }

        /// <summary>
        /// Returning p lets the caller pass the same slot pointer on in one expression.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        unsafe internal static SsoRequestResultRef* Add(SsoRequestResultRef* p, ISsoRequestResult t)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            handle.Target = t;
            return p;
        }

        /// <summary>
        /// Frees the handle and resets pv; call it once, after the last Get on this slot.
        /// </summary>
        [DebuggerStepThrough]
        [SecurityCritical]
        unsafe internal static void Remove(SsoRequestResultRef* p)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            handle.Free();
            p->pv = null;
        }

        /// <summary>
        /// pv holds the new handle until Remove frees it.
        /// </summary>
        [DebuggerStepThrough]
        [SecuritySafeCritical]
        unsafe internal static SsoRequestResultRef* Alloc(SsoRequestResultRef* p)
        {
            GCHandle handle = GCHandle.Alloc((object)null);
            IntPtr ptr = (IntPtr)handle;
            p->pv = ptr.ToPointer();
            return p;
        }

        #endregion

        #region SerializableSubMenuContent

        /// <summary>
        /// A null wrapper throws ArgumentException; otherwise NativeValue is cast to the tray
        /// sub-menu struct type without any type check.
        /// </summary>
        unsafe internal static ui.tray.SerializableSubMenuContent* AsNativeSerializableSubMenuContent(EkaStruct value)
        {
            if (value == null) { throw new ArgumentException("failed: value != nullptr"); }
            return (ui.tray.SerializableSubMenuContent*)value.NativeValue;
        }

        #endregion

        #region IKisFacadeConnectionEvents

        /// <summary>
        /// The cast fails with InvalidCastException if the handle's target does not implement this
        /// events interface.
        /// </summary>
        unsafe internal static IKisFacadeConnectionEvents Get(KisFacadeConnectionEventsRef* p)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            return (IKisFacadeConnectionEvents)handle.Target;
        }

        unsafe internal static void Remove(KisFacadeConnectionEventsRef* p)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            handle.Free();
            p->pv = null;
        }

        #endregion

        #region KisLicenseInfo

        /// <summary>
        /// The returned license-info pointer is valid only as long as the memory behind the
        /// wrapper's NativeValue.
        /// </summary>
        unsafe internal static ksde.interproduct_facade.KisLicenseInfo* AsNativeKisLicenseInfo(EkaStruct value)
        {
            if (value == null) { throw new ArgumentException("failed: value != nullptr"); }
            return (ksde.interproduct_facade.KisLicenseInfo*)value.NativeValue;
        }

        #endregion

        #region IKisAntiBannerStateEvents

        /// <summary>
        /// Same handle lookup as the other event slots; it throws on a null pv.
        /// </summary>
        unsafe internal static IKisAntiBannerStateEvents Get(KisAntiBannerStateEventsRef* p)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            return (IKisAntiBannerStateEvents)handle.Target;
        }

        unsafe internal static void Remove(KisAntiBannerStateEventsRef* p)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            handle.Free();
            p->pv = null;
        }

        #endregion

        #region IKisAntiTrackingStateEvents

        /// <summary>
        /// Returns null if the handle exists but has no target.
        /// </summary>
        unsafe internal static IKisAntiTrackingStateEvents Get(KisAntiTrackingStateEventsRef* p)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            return (IKisAntiTrackingStateEvents)handle.Target;
        }

        unsafe internal static void Remove(KisAntiTrackingStateEventsRef* p)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            handle.Free();
            p->pv = null;
        }

        #endregion

        #region IKisLicenseEvents

        /// <summary>
        /// The explicit cast requires the target to implement IKisLicenseEvents.
        /// </summary>
        unsafe internal static IKisLicenseEvents Get(KisLicenseEventsRef* p)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            return (IKisLicenseEvents)handle.Target;
        }

        unsafe internal static void Remove(KisLicenseEventsRef* p)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            handle.Free();
            p->pv = null;
        }

        #endregion

        #region IUiStatUpdatableConfigEvents

        /// <summary>
        /// Lookup for the statistics-config event slot; pv must hold a live handle.
        /// </summary>
        unsafe internal static IUiStatUpdatableConfigEvents Get(UiStatUpdatableConfigEventsRef* p)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            return (IUiStatUpdatableConfigEvents)handle.Target;
        }

        unsafe internal static void Remove(UiStatUpdatableConfigEventsRef* p)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            handle.Free();
            p->pv = null;
        }

        /// <summary>
        /// Casts NativeValue to UiStatisticsInfo; only a null wrapper is rejected.
        /// </summary>
        unsafe internal static bl.UiStatisticsInfo* AsNativeUiStatisticsInfo(EkaStruct value)
        {
            if (value == null) { throw new ArgumentException("failed: value != nullptr"); }
            return (bl.UiStatisticsInfo*)value.NativeValue;
        }

        #endregion

        #region IUisTokenProviderCallback

        /// <summary>
        /// Returns the token-provider callback bound by Add, or null before Add runs.
        /// </summary>
        [SecuritySafeCritical]
        unsafe internal static IUisTokenProviderCallback Get(UisTokenProviderCallbackRef* p)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            return (IUisTokenProviderCallback)handle.Target;
        }

        [DebuggerStepThrough]
        [SecurityCritical]
        unsafe internal static UisTokenProviderCallbackRef* Add(UisTokenProviderCallbackRef* p, IUisTokenProviderCallback t)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            handle.Target = t;
            return p;
        }

        [DebuggerStepThrough]
        [SecurityCritical]
        unsafe internal static void Remove(UisTokenProviderCallbackRef* p)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            handle.Free();
            p->pv = null;
        }

        /// <summary>
        /// Slot must be empty on entry; the returned p can be chained into Add.
        /// </summary>
        [SecuritySafeCritical]
        [DebuggerStepThrough]
        unsafe internal static UisTokenProviderCallbackRef* Alloc(UisTokenProviderCallbackRef* p)
        {
            GCHandle handle = GCHandle.Alloc((object)null);
            IntPtr ptr = (IntPtr)handle;
            p->pv = ptr.ToPointer();
            return p;
        }

        #endregion

        #region IAggregatedAgreementsEvents

        /// <summary>
        /// Same lookup pattern; the result can be null when the handle has no target.
        /// </summary>
        unsafe internal static IAggregatedAgreementsEvents Get(AggregatedAgreementsEventsRef* p)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            return (IAggregatedAgreementsEvents)handle.Target;
        }

        unsafe internal static void Remove(AggregatedAgreementsEventsRef* p)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            handle.Free();
            p->pv = null;
        }

        #endregion

        #region UINotificationData

        /// <summary>
        /// A null wrapper throws ArgumentException before NativeValue is read.
        /// </summary>
        unsafe internal static product_platform.UINotificationData* AsNativeUINotificationData(EkaStruct value)
        {
            if (value == null) { throw new ArgumentException("failed: value != nullptr"); }
            return (product_platform.UINotificationData*)value.NativeValue;
        }

        #endregion

        #region IUINotificationQueueEvents

        /// <summary>
        /// Lookup for the notification-queue event slot; it throws after Remove has cleared pv.
        /// </summary>
        unsafe internal static IUINotificationQueueEvents Get(UINotificationQueueEventsRef* p)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            return (IUINotificationQueueEvents)handle.Target;
        }

        unsafe internal static void Remove(UINotificationQueueEventsRef* p)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            handle.Free();
            p->pv = null;
        }

        #endregion

        #region IGuiRestartControlEvents

        /// <summary>
        /// Returns the restart-control handler held by the handle in pv.
        /// </summary>
        unsafe internal static IGuiRestartControlEvents Get(GuiRestartControlEventsRef* p)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            return (IGuiRestartControlEvents)handle.Target;
        }

        unsafe internal static void Remove(GuiRestartControlEventsRef* p)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            handle.Free();
            p->pv = null;
        }

        #endregion

        #region IFeatureFlagsEvents

        /// <summary>
        /// The file-level alias at the top makes IFeatureFlagsEvents resolve to the Bl namespace
        /// type here.
        /// </summary>
        unsafe internal static IFeatureFlagsEvents Get(FeatureFlagsEventsRef* p)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            return (IFeatureFlagsEvents)handle.Target;
        }

        unsafe internal static void Remove(FeatureFlagsEventsRef* p)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            handle.Free();
            p->pv = null;
        }

        #endregion

        #region BalloonData
        /// <summary>
        /// Casts NativeValue to BalloonData; the pointer is not validated beyond the null wrapper
        /// check.
        /// </summary>
        unsafe internal static product_platform.BalloonData* AsNativeBalloonData(EkaStruct value)
        {
            if (value == null) { throw new ArgumentException("failed: value != nullptr"); }
            return (product_platform.BalloonData*)value.NativeValue;
        }
        #endregion

        #region IBalloonQueueEvents

        /// <summary>
        /// Event-slot lookup for the balloon queue.
        /// </summary>
        unsafe internal static IBalloonQueueEvents Get(BalloonQueueEventsRef* p)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            return (IBalloonQueueEvents)handle.Target;
        }

        unsafe internal static void Remove(BalloonQueueEventsRef* p)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            handle.Free();
            p->pv = null;
        }

        #endregion

        #region IWirelessNetworkInfoEvents

        /// <summary>
        /// The cast throws if the target is not an IWirelessNetworkInfoEvents.
        /// </summary>
        unsafe internal static IWirelessNetworkInfoEvents Get(WirelessNetworkInfoEventsRef* p)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            return (IWirelessNetworkInfoEvents)handle.Target;
        }

        unsafe internal static void Remove(WirelessNetworkInfoEventsRef* p)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            handle.Free();
            p->pv = null;
        }

        #endregion

        #region IWlanAccessLimitationStatusEvents

        /// <summary>
        /// Lookup for the WLAN access-limitation event slot; pv must be live.
        /// </summary>
        unsafe internal static IWlanAccessLimitationStatusEvents Get(WlanAccessLimitationStatusEventsRef* p)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            return (IWlanAccessLimitationStatusEvents)handle.Target;
        }

        unsafe internal static void Remove(WlanAccessLimitationStatusEventsRef* p)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            handle.Free();
            p->pv = null;
        }

        #endregion

        #region IUIViewState

        /// <summary>
        /// Returns the view-state object bound by Add, or null between Alloc and Add.
        /// </summary>
        [SecuritySafeCritical]
        unsafe internal static IUIViewState Get(UIViewStateRef* p)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            return (IUIViewState)handle.Target;
        }

        [SecurityCritical]
        [DebuggerStepThrough]
        unsafe internal static UIViewStateRef* Add(UIViewStateRef* p, IUIViewState t)
        {
            // FromIntPtr throws if Alloc has not populated pv or Remove has cleared it.
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            handle.Target = t;
            return p;
        }

        [SecurityCritical]
        [DebuggerStepThrough]
        unsafe internal static void Remove(UIViewStateRef* p)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            handle.Free();
            p->pv = null;
        }

        /// <summary>
        /// Creates the empty handle the Add above expects; returns p for chaining.
        /// </summary>
        [DebuggerStepThrough]
        [SecuritySafeCritical]
        unsafe internal static UIViewStateRef* Alloc(UIViewStateRef* p)
        {
            GCHandle handle = GCHandle.Alloc((object)null);
            IntPtr ptr = (IntPtr)handle;
            p->pv = ptr.ToPointer();
            return p;
        }

        #endregion

        #region UcpFacadeSettings

        /// <summary>
        /// Reinterprets NativeValue as UcpFacadeSettings without copying or checking the struct
        /// type.
        /// </summary>
        unsafe internal static bl.UcpFacadeSettings* AsNativeUcpFacadeSettings(EkaStruct value)
        {
            if (value == null) { throw new ArgumentException("failed: value != nullptr"); }
            return (bl.UcpFacadeSettings*)value.NativeValue;
        }

        #endregion

        #region IDeanonymizationEvents
        unsafe internal static IDeanonymizationEvents Get(DeanonymizationEventsRef* p)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            return (IDeanonymizationEvents)handle.Target;
        }

        /// <summary>
        /// Frees the handle and nulls pv; a repeated call throws in FromIntPtr.
        /// </summary>
        unsafe internal static void Remove(DeanonymizationEventsRef* p)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            handle.Free();
            p->pv = null;
        }

        #endregion

        #region IDeanonymizationByAnonymousIdCallback
        [SecuritySafeCritical]
        unsafe internal static IDeanonymizationByAnonymousIdCallback Get(DeanonymizationByAnonymousIdCallbackRef* p)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            return (IDeanonymizationByAnonymousIdCallback)handle.Target;
        }

        /// <summary>
        /// Add only sets Target, so pv must already hold a live handle before it is called.
        /// </summary>
        [DebuggerStepThrough]
        [SecurityCritical]
        unsafe internal static DeanonymizationByAnonymousIdCallbackRef* Add(DeanonymizationByAnonymousIdCallbackRef* p, IDeanonymizationByAnonymousIdCallback t)
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)p->pv);
            handle.Target = t;
            return p;
        }

        #endregion
    }
}
